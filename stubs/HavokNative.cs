/*
 * Stand-in for the native engine calls that GraphicsBridge and GraphicsBridgeBaseSystem make:
 * memory, thread, base and graphics system start and quit, error handlers, native heaps, the
 * bridge's native implementation and the debug display handler. The engine cannot be had here.
 * Allocations are real native memory, tracked in Blocks with their sizes until freed; a display
 * handler holds a reference count and is freed when its last reference goes; every call is
 * appended by name to Calls, so the callers' order and branches can be seen.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal static unsafe class HavokNative
{
    internal static readonly List<string> Calls = new List<string>();
    internal static readonly Dictionary<IntPtr, uint> Blocks = new Dictionary<IntPtr, uint>();
    internal static readonly Stack<IntPtr> ErrorHandlers = new Stack<IntPtr>();

    private static void Record([CallerMemberName] string call = null)
    {
        Calls.Add(call);
    }

    private static void* Allocate(uint size)
    {
        IntPtr block = Marshal.AllocHGlobal((int)size);
        Blocks.Add(block, size);
        return block.ToPointer();
    }

    private static void Free(void* block, uint size)
    {
        // Throws for a block that is not live or was allocated with another size.
        if (Blocks[(IntPtr)block] != size)
        {
            throw new ArgumentException("freed with the wrong size", nameof(size));
        }
        Blocks.Remove((IntPtr)block);
        Marshal.FreeHGlobal((IntPtr)block);
    }

    internal static void hkMemoryInitUtil_init() { Record(); }
    internal static void hkMemoryInitUtil_initThreadSystem(hkMemoryInitUtil.SyncInfo* info) { Record(); }
    internal static void hkBaseSystem_init() { Record(); }
    internal static void hkgSystemSetCreateFunctions(hkgSystemCreateFuncs* funcs) { Record(); }
    internal static void hkGraphicsGlobalsInit() { Record(); }
    internal static void hkGraphicsGlobalsQuit() { Record(); }
    internal static void hkBaseSystem_quit() { Record(); }
    internal static void hkMemoryInitUtil_quitThreadSystem() { Record(); }
    internal static void hkMemoryInitUtil_quit() { Record(); }

    internal static void hkError_pushHandler(IntPtr errorInstance)
    {
        Record();
        ErrorHandlers.Push(errorInstance);
    }

    internal static void hkError_popHandler()
    {
        Record();
        ErrorHandlers.Pop();
    }

    internal static void* @new(uint size)
    {
        Record();
        return Allocate(size);
    }

    internal static void delete(void* block)
    {
        Record();
        if (block != null)
        {
            Free(block, Blocks[(IntPtr)block]);
        }
    }

    internal static void* hkHeapAllocate(uint size)
    {
        Record();
        return Allocate(size);
    }

    internal static void hkHeapFree(void* block, uint size)
    {
        Record();
        Free(block, size);
    }

    internal static GraphicsBridgeImpl* GraphicsBridgeImpl_Constructor(GraphicsBridgeImpl* impl)
    {
        Record();
        return impl;
    }

    internal static void GraphicsBridgeImpl_init(GraphicsBridgeImpl* impl, IntPtr[] contexts, IntPtr processFactory, bool runVdbServer, string[] viewerNames)
    {
        Calls.Add("GraphicsBridgeImpl_init(" + contexts.Length + " contexts, vdb " + runVdbServer + ")");
    }

    internal static void GraphicsBridgeImpl_quit(GraphicsBridgeImpl* impl) { Record(); }
    internal static void GraphicsBridgeImpl_Destructor(GraphicsBridgeImpl* impl) { Record(); }

    /// <summary>
    /// Keeps the world, context and window in the handler's block and gives it one reference.
    /// </summary>
    internal static hkgDisplayHandler* hkgConstructDisplayHandler(hkgDisplayHandler* handler, hkgDisplayWorld* world, hkgDisplayContext* context, hkgWindow* window)
    {
        Record();
        void** slots = (void**)handler;
        slots[0] = world;
        slots[1] = context;
        slots[2] = window;
        *(int*)(slots + 3) = 1;
        return handler;
    }

    internal static void hkgDisplayHandler_updateCamera(hkgDisplayHandler* handler) { Record(); }
    internal static void hkDefaultGraphicsGlobalEnv_applyChanges(hkgDisplayHandler* handler) { Record(); }

    internal static void hkReferencedObject_removeReference(hkReferencedObject* obj)
    {
        Record();
        int* references = (int*)((void**)obj + 3);
        if (--*references == 0)
        {
            Free(obj, Blocks[(IntPtr)obj]);
        }
    }
}
