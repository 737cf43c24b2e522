/*
 * Declares the native entry points that the preview code calls, and runs the preview.
 * processManaged starts an STA thread whose PreviewThread.Exec hands the filter and scene root to
 * hctFilterLinkedListTraverseAndConvert. It then yields with Sleep(0) until IsOnActiveList reports
 * that thread. showTool reads a renderer string and a contents handle at fixed offsets of the
 * native filter object, builds FilterMainForm and loads the contents into its ToolUI. It then
 * registers itself in the active list, blocks in Application.Run until the window closes, and
 * deregisters.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using Havok.Tool;
using System.Threading;
using Havok;
using System.Windows.Forms;
using System.Security;

#pragma warning disable 1591

partial class Module1
{
    /// <summary>
    /// showTool uses this and hkStringOldCString to test whether the renderer string is empty and
    /// to read its characters.
    /// </summary>
    [DllImport("hkNative")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int hkStringOldGetLength(hkStringOld* str);

    [DllImport("hkNative")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte* hkStringOldCString(hkStringOld* str);

    /// <summary>
    /// Supplies the class registry that showTool passes, together with the contents handle, to
    /// SetContentsFromMemory.
    /// </summary>
    [DllImport("hkNative")]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe hkVtableClassRegistry* hkVtableClassRegistryGetInstance();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe hkStringPtr* hkStringPtrAssign(hkStringPtr* p0, hkStringPtr* p1);

    /// <summary>
    /// The C runtime exception-bookkeeping imports below bind by the exported name given in
    /// EntryPoint and use the cdecl convention.
    /// </summary>
    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "__CxxUnregisterExceptionObject")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(
        void* p0, 
        int p1);

    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "__CxxQueryExceptionSize")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "__CxxDetectRethrow")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "__CxxRegisterExceptionObject")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(
        void* p0, 
        void* p1);

    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "__CxxExceptionFilter")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(
        void* p0, 
        void* p1, 
        int p2, 
        void* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void NativeMemSet(void* p0, int p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* GetNativeContext();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe hkMemorySystem* hkMemorySystemGetInstance();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe hkMemoryRouter* hkMemoryRouterGetInstance();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe hkStringPtr* hkStringPtrCopy(hkStringPtr* p0, hkStringPtr* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void hkStringPtrDestroy(hkStringPtr* p0);

    /// <summary>
    /// Win32 critical-section calls; each Enter on a section must be matched by a Leave on the same
    /// thread.
    /// </summary>
    [DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "LeaveCriticalSection")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "EnterCriticalSection")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool hkBoolToBool(hkBool* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe NativeArray* NativeArrayInit(NativeArray* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void hctModelessFilterDescriptorAddFilter(hctModelessFilterDescriptor* p0, hctModelessFilter* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void hctModelessFilterDescriptorRemoveFilter(hctModelessFilterDescriptor* p0, hctModelessFilter* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe hctFilterManagerInterface* hctFilterInterfaceGetFilterManager(hctFilterInterface* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe hkMemorySystem* hkMemorySystemGetDefault();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe hkMemoryRouter* hkMemoryRouterReplaceInstance(hkMemoryRouter* p0);

    /// <summary>
    /// processManaged calls this with 0 to give up the rest of its time slice on each polling pass
    /// over the active list.
    /// </summary>
    [DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "Sleep")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint milliseconds);

    /// <summary>
    /// ReleaseMemoryRouter calls this with a router pointer cast to an allocator pointer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void hkMemoryAllocatorRelease(hkMemoryAllocator* allocator);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* _getFiberPtrId();

    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "_amsg_exit")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// ExitProcessCallback calls this to shut the C runtime down, and only when s_runtimeStarted is
    /// set.
    /// </summary>
    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "_cexit")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "__FrameUnwindFilter")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// _initatexit_m and _initatexit_app_domain keep their exit-list buffers only in encoded form,
    /// so any reader must pass them through DecodePointer before use.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* DecodePointer(void* Ptr);

    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* _encoded_null();

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* Ptr);

    /// <summary>
    /// Builds and runs the preview window on the calling thread and returns only after the window
    /// closes; Windows Forms needs that thread to be STA, which processManaged arranges for its
    /// thread.
    /// </summary>
    internal static unsafe void showTool(hctFilterToolStubImpl* filterImpl)
    {
        // SetCompatibleTextRenderingDefault throws once any window exists in the application, so
        // both settings must come before the form is created. A second preview in the same process
        // finds the first one's window; the setting made then stays in force.
        Application.EnableVisualStyles();
        try
        {
            Application.SetCompatibleTextRenderingDefault( false );
        }
        catch (InvalidOperationException)
        {
        }

        // The address 24 bytes past filterImpl is read as an hkStringOld that holds the renderer
        // name.
        hkStringOld* rendererName = (hkStringOld*)((IntPtr)filterImpl + 24);
        
        String renderer;
        // An empty string gives a null renderer, so FilterMainForm receives null rather than ""
        // when no renderer is named.
        if (hkStringOldGetLength(rendererName) > 0)
        {
            // Reads bytes up to the terminating zero and decodes them with the system's default
            // ANSI code page.
            renderer = new String(hkStringOldCString(rendererName));
        }
        else
        {
            renderer = null;
        }


        FilterMainForm form = new FilterMainForm(renderer);

        // Reads the 32-bit value stored 52 bytes into the filter object and wraps it as the
        // contents handle for SetContentsFromMemory.
        IntPtr handle = new IntPtr( *((int*)((IntPtr)filterImpl + 52)) );
        IntPtr registry = new IntPtr( hkVtableClassRegistryGetInstance() );

        form.havokUI.SetContentsFromMemory( handle, registry, true, true );
        // Comes after SetContentsFromMemory, so a thread polling the active list sees this form
        // only once its contents are loaded.
        _AddThreadToActiveList(filterImpl, form);

        // Pumps messages on this thread until the form closes; only then is the thread removed
        // from the active list.
        Application.Run(form);

        _RemoveThreadFromActiveList();
    }

    /// <summary>
    /// Frees a memory router by handing it, cast to an allocator pointer, to
    /// hkMemoryAllocatorRelease.
    /// </summary>
    internal static unsafe void ReleaseMemoryRouter(hkMemoryRouter* router)
    {
        hkMemoryAllocatorRelease((hkMemoryAllocator*)router);
    }

    /// <summary>
    /// Returns once the new thread appears on the active list, not when the preview ends, so filter
    /// and contents must stay valid after return while that thread still uses them.
    /// </summary>
    internal static unsafe void processManaged(hctFilterToolStubImpl* filter, hkRootLevelContainer* contents)
    {
        Thread thread = new Thread(new PreviewThread(filter, contents).Exec);
        // Must be set before Start, because SetApartmentState throws once the thread has started,
        // and Windows Forms needs an STA thread.
        thread.SetApartmentState(ApartmentState.STA);

        thread.Start();

        // The first check skips the Sleep when the thread registered before Start returned. If the
        // thread never registers, for example because it fails before doing so, the loop does not
        // end.
        if ( IsOnActiveList(thread) == false )
        {
            do
            {
                Sleep(0);
            }
            while ( !IsOnActiveList(thread) );
        }

    }

    /// <summary>
    /// The preview thread's body: makes the root the filter's contents, the handle that showTool
    /// reads 52 bytes in, and runs the preview on this thread.
    /// </summary>
    internal static unsafe void hctFilterLinkedListTraverseAndConvert(hctModelessFilter* filter, hkRootLevelContainer* root)
    {
        *((int*)((IntPtr)filter + 52)) = (int)(long)root;
        showTool((hctFilterToolStubImpl*)filter);
    }

    internal static unsafe void _AddThreadToActiveList(hctFilterToolStubImpl* filter, Form form)
    {
        ActiveThreadInfo info = new ActiveThreadInfo();
        info.filter = filter;
        info.form = form;
        info.thread = Thread.CurrentThread;
        lock (ActiveThreadContainer.s_activeThreads)
        {
            ActiveThreadContainer.s_activeThreads.Add(info);
        }
    }

    internal static void _RemoveThreadFromActiveList()
    {
        lock (ActiveThreadContainer.s_activeThreads)
        {
            for (int i = ActiveThreadContainer.s_activeThreads.Count - 1; i >= 0; i--)
            {
                if (((ActiveThreadInfo)ActiveThreadContainer.s_activeThreads[i]).thread == Thread.CurrentThread)
                {
                    ActiveThreadContainer.s_activeThreads.RemoveAt(i);
                }
            }
        }
    }

    internal static bool IsOnActiveList(Thread thread)
    {
        lock (ActiveThreadContainer.s_activeThreads)
        {
            foreach (ActiveThreadInfo info in ActiveThreadContainer.s_activeThreads)
            {
                if (info.thread == thread)
                {
                    return true;
                }
            }
        }
        return false;
    }
}

/// <summary>
/// Carries the two native pointers onto the new thread, because a ThreadStart delegate takes no
/// arguments.
/// </summary>
internal class PreviewThread
{
    public unsafe hctFilterToolStubImpl* m_filter;
    public unsafe hkRootLevelContainer* m_root;
    public unsafe PreviewThread(hctFilterToolStubImpl* filter, hkRootLevelContainer* root)
    {
        this.m_filter = filter;
        this.m_root = root;
    }

    public unsafe void Exec()
    {
        // Passes the filter, reinterpreted as an hctModelessFilter, and the scene root to the
        // traversal; the thread ends when that call returns.
        Module1.hctFilterLinkedListTraverseAndConvert((hctModelessFilter*)this.m_filter, this.m_root);
    }
}
#pragma warning restore 1591
