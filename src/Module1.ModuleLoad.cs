/*
 * Keeps the runtime state that loads and unloads the mixed module in each app domain.
 * LanguageSupportInitialize counts the domain, stores a failure message in a GC-rooted string and
 * runs InitializeModule. If any of that fails, it undoes the work through Cleanup and throws a
 * ModuleLoadException that carries the last message stored. DomainUnload tears down once per
 * domain, runs the domain's exit callbacks and, for the last domain, the process exit. A
 * reference-counted lock object, held through a GCHandle, is taken before the encoded
 * exit-callback buffers are allocated.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Windows.Forms;

#pragma warning disable 1591
partial class Module1 {

	#region Fields

	/// <summary>
	/// The first DomainUnload sets this to 1 through Interlocked.Exchange, so shutdown runs once;
	/// ResetShutdownStarted clears it again.
	/// </summary>
	[FixedAddressValueType]
	internal static int s_shutdownStarted;

	[FixedAddressValueType]
	internal static Bridge.Progress.State s_initializationState;

	[FixedAddressValueType]
	internal static bool s_isEntered;

	[FixedAddressValueType]
	internal static Bridge.Progress.State s_destructorState;

	/// <summary>
	/// DomainUnload does nothing while this is zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int s_moduleInitialized;

	[FixedAddressValueType]
	internal static Bridge.Progress.State s_constructorState;

	[FixedAddressValueType]
	internal static Bridge.Progress.State s_dllMainState;

	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of this domain's exit-callback buffer, stored encoded; _initatexit_app_domain sets it
	/// and the end pointer to the same encoded address.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe void** __onexitend_app_domain;

	/// <summary>
	/// Raw pointer form of the GCHandle for the lock object; null means no lock exists.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* s_lockHandle;

	/// <summary>
	/// Count of outstanding lock references; the lock is destroyed when it falls back to zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int s_lockCount;

	[FixedAddressValueType]
	internal static int s_domainCount;

	/// <summary>
	/// Set once InitializeDefaultDomain has started the native runtime.
	/// </summary>
	[FixedAddressValueType]
	internal static bool s_isInitialized;

	[FixedAddressValueType]
	internal static bool s_dllMainDone;

	[FixedAddressValueType]
	internal static bool s_vcclritDone;

	[FixedAddressValueType]
	internal static bool s_runtimeStarted;

	/// <summary>
	/// uint.MaxValue means no DllMain or vcclrit call is in progress.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __native_dllmain_reason = uint.MaxValue;

	[FixedAddressValueType]
	internal static uint __native_vcclrit_reason = uint.MaxValue;

	[FixedAddressValueType]
	internal static __enative_startup_state __native_startup_state;

	/// <summary>
	/// The process exit list, stored encoded like the domain's.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** s_onExitBegin;

	[FixedAddressValueType]
	internal static unsafe void** s_onExitEnd;

	[FixedAddressValueType]
	internal static uint s_exitListSize;

	#endregion Fields 

	#region Methods

	/// <summary>
	/// The module's start: runs once, when the module is first used. A failing load step raises
	/// ModuleLoadException, wrapped by the runtime in a TypeInitializationException.
	/// </summary>
	[SecuritySafeCritical]
	static unsafe Module1() {
		Bridge.LanguageSupport languageSupport;
		LanguageSupportConstruct(&languageSupport);
		try {
			LanguageSupportInitialize(&languageSupport);
		}
		finally {
			LanguageSupportDestruct(&languageSupport);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInDllMain() {
		return __native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInVcclrit() {
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Starts the native runtime once; ExitProcessCallback shuts it down again.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void InitializeDefaultDomain() {
		if (!IsInitialized()) {
			__native_startup_state = __enative_startup_state.initializing;
			DefaultDomainCallback(null);
			__native_startup_state = __enative_startup_state.initialized;
			s_runtimeStarted = true;
			s_isInitialized = true;
		}
	}

	/// <summary>
	/// Runs the load steps in order, each storing the message that a failure in it reports.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void InitializeModule(Bridge.LanguageSupport* languageSupport) {
		s_initializationState = Bridge.Progress.State.Started;
		if (AppDomain.CurrentDomain.IsDefaultAppDomain()) {
			LoadDefaultDomain(languageSupport);
		}
		GcRootSetTarget((StringGcRoot*)languageSupport, "The C++ module failed to load during process initialization.\n");
		_initatexit_m();
		GcRootSetTarget((StringGcRoot*)languageSupport, "The C++ module failed to load during appdomain initialization.\n");
		_initatexit_app_domain();
		RegisterUnloadEvents(languageSupport);
		s_moduleInitialized = 1;
		s_initializationState = Bridge.Progress.State.Finished;
	}

	[SecurityCritical]
	internal static unsafe void RunProcessExit() {
		ExitProcessCallback(null);
	}

	[SecurityCritical]
	internal static unsafe void _app_exit_callback() {
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
	}

	[SecurityCritical]
	internal static unsafe void _exit_callback() {
		RunExitList(ref s_onExitBegin, ref s_onExitEnd);
	}

	/// <summary>
	/// Decodes an exit list, calls its entries newest first, frees it and drops the lock reference
	/// that its _initatexit call took. A list never allocated, or already run, is skipped.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void RunExitList(ref void** begin, ref void** end) {
		if (begin == null) {
			return;
		}
		void** first = (void**)DecodePointer(begin);
		for (void** entry = (void**)DecodePointer(end); --entry >= first;) {
			((delegate*<void>)DecodePointer(*entry))();
		}
		Marshal.FreeHGlobal((IntPtr)first);
		begin = null;
		end = null;
		LeaveLock();
	}

	[SecurityCritical]
	internal static object GetLockObject() {
		ValueType handle = GetLockHandle();
		return handle == null ? null : ((GCHandle)handle).Target;
	}

	[SecurityCritical]
	internal static unsafe void SetLockHandle(object value) {
		s_lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	[SecurityCritical]
	internal static unsafe void DestroyLock() {
		ValueType handle = GetLockHandle();
		if (handle != null) {
			((GCHandle)handle).Free();
			s_lockHandle = null;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeStartupAllowed() {
		// Returns true when the dllmain reason is uint.MaxValue, or when the vcclrit reason is
		// anything other than uint.MaxValue; otherwise it returns false only for dllmain reasons 0
		// and 1.
		if (__native_dllmain_reason == uint.MaxValue) {
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue) {
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Wraps both the original load failure and the failure raised while cleaning up after it, so
	/// that neither is lost.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException) {
		throw new Bridge.ModuleLoadExceptionHandlerException(Bridge.ModuleLoadException.Nested, innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage) {
		throw new Bridge.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException) {
		throw new Bridge.ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterModuleUninitializer(EventHandler handler) {
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal static unsafe Guid ToGuid(_GUID* guid) {
		byte* bytes = (byte*)guid;
		// Reads the native GUID layout field by field: a 4-byte value at offset 0, 2-byte values
		// at offsets 4 and 6, then single bytes at offsets 8 to 15, 16 bytes in all, with
		// multi-byte fields read in the machine's byte order.
		return new Guid(*(uint*)bytes, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6), bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
	}

	[SecuritySafeCritical]
	internal static unsafe int DefaultDomainCallback(void* cookie) {
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsNativeInitialization() {
		// True while inside DllMain before its setup is done, or while on the vcclrit path before
		// its setup is done and the native startup state is still uninitialized.
		return (IsInDllMain() && !s_dllMainDone) || (IsInVcclrit() && !s_vcclritDone && __native_startup_state == __enative_startup_state.uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitialized() {
		return s_isInitialized;
	}

	/// <summary>
	/// Each Reset method puts one field back to its starting value: zero, false or NotStarted.
	/// </summary>
	internal static void ResetModuleInitialized() {
		s_moduleInitialized = 0;
	}

	internal static void ResetShutdownStarted() {
		s_shutdownStarted = 0;
	}

	internal static void ResetEntered() {
		s_isEntered = false;
	}

	internal static void ResetConstructorState() {
		s_constructorState = Bridge.Progress.State.NotStarted;
	}

	internal static void ResetDestructorState() {
		s_destructorState = Bridge.Progress.State.NotStarted;
	}

	internal static void ResetDllMainState() {
		s_dllMainState = Bridge.Progress.State.NotStarted;
	}

	internal static void ResetInitializationState() {
		s_initializationState = Bridge.Progress.State.NotStarted;
	}

	[SecurityCritical]
	internal static unsafe void LoadDefaultDomain(Bridge.LanguageSupport* languageSupport) {
		// The message stored before each step becomes the ModuleLoadException text if that step
		// throws, because LanguageSupportInitialize reads the current target when it fails.
		GcRootSetTarget((StringGcRoot*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterUnloadEvents(Bridge.LanguageSupport* languageSupport) {
		GcRootSetTarget((StringGcRoot*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	[SecurityCritical]
	internal static void RunAppDomainExit() {
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the process-exit callbacks. It calls _cexit and resets the startup state to
	/// uninitialized only if the runtime was started, and clears both done flags either way. It
	/// always reports 0.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int ExitProcessCallback(void* cookie) {
		_exit_callback();
		s_dllMainDone = false;
		if (s_runtimeStarted) {
			_cexit();
			__native_startup_state = __enative_startup_state.uninitialized;
			s_runtimeStarted = false;
		}
		s_vcclritDone = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void DomainUnload(object source, EventArgs arguments) {
		// An uninitialized module has nothing to tear down, and the Exchange lets only the first
		// caller through. For example, with two domains loaded, s_domainCount goes from 2 to 1 on
		// the first unload, which runs domain exit only, and from 1 to 0 on the second, which also
		// runs process exit.
		if (s_moduleInitialized != 0 && Interlocked.Exchange(ref s_shutdownStarted, 1) == 0) {
			bool lastDomain = Interlocked.Decrement(ref s_domainCount) == 0;
			RunAppDomainExit();
			if (lastDomain) {
				RunProcessExit();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void Cleanup(Bridge.LanguageSupport* languageSupport, Exception innerException) {
		// Undoes the domain count that LanguageSupportInitialize added and runs the exit
		// callbacks; any error here is thrown again as a nested load exception that keeps the
		// original failure.
		try {
			bool lastDomain = Interlocked.Decrement(ref s_domainCount) == 0;
			RunAppDomainExit();
			if (lastDomain) {
				RunProcessExit();
			}
		}
		catch (Exception nestedException) {
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch {
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	[SecurityCritical]
	internal static unsafe Bridge.LanguageSupport* LanguageSupportConstruct(Bridge.LanguageSupport* languageSupport) {
		GcRootConstruct((StringGcRoot*)languageSupport);
		return languageSupport;
	}

	[SecurityCritical]
	internal static unsafe void LanguageSupportDestruct(Bridge.LanguageSupport* languageSupport) {
		GcRootDestruct((StringGcRoot*)languageSupport);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void LanguageSupportInitialize(Bridge.LanguageSupport* languageSupport) {
		bool counted = false;
		// The empty try with the increment in its finally makes the count and the counted flag
		// change together, because a thread abort does not interrupt a finally block.
		RuntimeHelpers.PrepareConstrainedRegions();
		try {
			GcRootSetTarget((StringGcRoot*)languageSupport, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try {
			}
			finally {
				Interlocked.Increment(ref s_domainCount);
				counted = true;
			}
			InitializeModule(languageSupport);
		}
		catch (Exception exception) {
			// Cleanup runs only when the domain was counted, so a failure before the increment
			// leaves s_domainCount untouched.
			if (counted) {
				Cleanup(languageSupport, exception);
			}
			// The message is whatever GcRootSetTarget stored last, which is the text for the step
			// that failed.
			ThrowModuleLoadException(GcRootGetTarget((StringGcRoot*)languageSupport), exception);
		}
		catch {
			if (counted) {
				Cleanup(languageSupport, null);
			}
			ThrowModuleLoadException(GcRootGetTarget((StringGcRoot*)languageSupport), null);
		}
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe StringGcRoot* GcRootConstruct(StringGcRoot* root) {
		// Allocates a GCHandle with no target and stores it as a 32-bit int in the first bytes of
		// the root; the handle must exist before any GcRootSetTarget or GcRootGetTarget on this
		// root.
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)root = (int)handle;
		return root;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void GcRootDestruct(StringGcRoot* root) {
		// Must follow GcRootConstruct and run once per root; it frees the handle and zeroes the
		// slot.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		handle.Free();
		*(int*)root = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe StringGcRoot* GcRootSetTarget(StringGcRoot* root, string message) {
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		// Replaces the target string; the handle keeps that string alive until the next set or
		// until the destruct.
		handle.Target = message;
		return root;
	}

	[SecuritySafeCritical]
	internal static unsafe string GcRootGetTarget(StringGcRoot* root) {
		GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
		return (string)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ValueType GetLockHandle() {
		// Returns the GCHandle boxed as a ValueType, or null when no lock handle is stored.
		if (s_lockHandle != null) {
			return GCHandle.FromIntPtr(new IntPtr(s_lockHandle));
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void SetLockObject(object value) {
		// Clears the stored pointer so that SetLockHandle starts from no handle.
		s_lockHandle = null;
		SetLockHandle(value);
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockCreated() {
		return GetLockObject() != null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AddLockReference() {
		// The first reference creates the lock object and starts the count from zero, and each
		// call adds one. For example, three EnterLock calls leave s_lockCount at 3, and the third
		// LeaveLock destroys the lock.
		if (!IsLockCreated()) {
			SetLockObject(new object());
			s_lockCount = 0;
		}
		s_lockCount = s_lockCount + 1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void RemoveLockReference() {
		// Uses plain arithmetic rather than Interlocked; the lock is destroyed exactly when the
		// count reaches zero.
		s_lockCount = s_lockCount - 1;
		if (s_lockCount == 0) {
			DestroyLock();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnterLock() {
		// After adding a reference, reports whether a lock object now exists.
		AddLockReference();
		return IsLockCreated();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void LeaveLock() {
		RemoveLockReference();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m() {
		int result = 0;
		// Allocates 128 bytes for 32 slots, 4 bytes each, and stores begin and end encoded at the
		// same address; returns 1 on success and 0 when no lock exists.
		if (EnterLock()) {
			IntPtr buffer = Marshal.AllocHGlobal(128);
			s_onExitBegin = (void**)EncodePointer(buffer.ToPointer());
			s_onExitEnd = s_onExitBegin;
			s_exitListSize = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain() {
		// Works like _initatexit_m for the per-domain list, but returns 1 even when the lock was
		// not entered and nothing was allocated.
		if (EnterLock()) {
			IntPtr buffer = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (void**)EncodePointer(buffer.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle() {
		// Bridge.ThisModule is used only to locate this module's handle.
		return typeof(Bridge.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata method token, resolves it in this module and returns
	/// that method's native entry point as a function pointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	#endregion Methods 
}

#pragma warning restore 1591
