/*
 * Starts the engine's memory, thread, base and graphics systems, reports fixed version strings,
 * and wraps a native debug display handler and a native implementation object built over a
 * caller-supplied world, context and window. The constructor allocates both native objects from
 * native heaps, and either pointer may be left null. render refreshes the camera and applies
 * global graphics changes through the handler. cleanup is reached only through Dispose(true): it
 * calls quit on the implementation, then releases the handler reference, then destroys the
 * implementation.
 */
using System;
using System.Runtime.InteropServices;

namespace Havok.Graphics
{
    public class GraphicsBridgeBaseSystem : Havok.Tool.IBaseSystem
    {
        /// <summary>
        /// Setup runs in a fixed order: memory, then the thread system from the info pointer, then
        /// the base system, then optional graphics creation functions, then graphics globals.
        /// </summary>
        public virtual void initBaseSystem(IntPtr info, IntPtr graphicsInfo)
        {
            HavokNative.hkMemoryInitUtil_init();

            unsafe
            {
                HavokNative.hkMemoryInitUtil_initThreadSystem((hkMemoryInitUtil.SyncInfo*)info.ToPointer());
            }

            // start Base
            HavokNative.hkBaseSystem_init();
            unsafe
            {
                // A null graphicsInfo skips only the creation-function step; graphics globals are
                // still initialised.
                if (graphicsInfo.ToPointer() != null)
                {
                    HavokNative.hkgSystemSetCreateFunctions((hkgSystemCreateFuncs*)graphicsInfo.ToPointer());
                }
            }
            HavokNative.hkGraphicsGlobalsInit();
        }

        public virtual void pushErrorHandler(IntPtr errorInstance)
        {
            HavokNative.hkError_pushHandler(errorInstance);
        }

        public virtual void popErrorHandler()
        {
            HavokNative.hkError_popHandler();
        }

        /// <summary>
        /// Undoes initBaseSystem's steps in reverse order.
        /// </summary>
        public virtual void quitBaseSystem()
        {
            HavokNative.hkGraphicsGlobalsQuit();
            HavokNative.hkBaseSystem_quit();
            HavokNative.hkMemoryInitUtil_quitThreadSystem();
            HavokNative.hkMemoryInitUtil_quit();
        }

        /// <summary>
        /// Both ref arguments are overwritten with fixed strings, and their incoming values are
        /// ignored.
        /// </summary>
        public virtual void getVersionInfo(ref string interfaceVersion, ref string havokSdkVersion)
        {
            interfaceVersion = "2014.1.0.1";
            havokSdkVersion = "hk_2014.1.0-r1";
        }
    }

    public partial class GraphicsBridge : IDisposable
    {
        public hkgDisplayWorldCLR m_world;
        public hkgDisplayContextCLR m_context;
        public hkgWindowCLR m_window;
        /// <summary>
        /// Native display handler, left null if its heap allocation returned null; it is released
        /// by dropping a reference rather than by freeing memory.
        /// </summary>
        internal unsafe hkgDisplayHandler* m_debugDisplay;
        internal unsafe GraphicsBridgeImpl* m_impl;

        public unsafe GraphicsBridge(hkgDisplayWorldCLR world, hkgDisplayContextCLR ctx, hkgWindowCLR window)
        {
            m_world = world;
            m_context = ctx;
            m_window = window;

            // The raw block is allocated first, and the implementation constructor then runs in
            // place on it; its result becomes m_impl.
            GraphicsBridgeImpl* implMemory = (GraphicsBridgeImpl*)HavokNative.@new(36u);
            bool implConstructed = false;
            try
            {
                if (implMemory != null)
                {
                    m_impl = HavokNative.GraphicsBridgeImpl_Constructor(implMemory);
                    implConstructed = true;
                }
                else
                {
                    m_impl = null;
                    implConstructed = true;
                }
            }
            finally
            {
                // implConstructed is set only after the constructor returns, so the raw block is
                // freed only when construction threw.
                if (!implConstructed)
                {
                    HavokNative.delete(implMemory);
                }
            }

            // create one on the heap.
            hkgDisplayHandler* handlerMemory = (hkgDisplayHandler*)HavokNative.hkHeapAllocate(320u);
            bool handlerConstructed = false;
            try
            {
                if (handlerMemory != null)
                {
                    // Each wrapper's internal pointer is cast to the native type the handler
                    // constructor expects.
                    IntPtr windowPtr = window.getInternalPtr();
                    IntPtr contextPtr = ctx.getInternalPtr();
                    IntPtr worldPtr = world.getInternalPtr();
                    m_debugDisplay = HavokNative.hkgConstructDisplayHandler(handlerMemory, (hkgDisplayWorld*)worldPtr.ToPointer(), (hkgDisplayContext*)contextPtr.ToPointer(), (hkgWindow*)windowPtr.ToPointer());
                    handlerConstructed = true;
                }
                else
                {
                    m_debugDisplay = null;
                    handlerConstructed = true;
                }
            }
            finally
            {
                if (!handlerConstructed)
                {
                    // The same byte count as the allocation is passed back to the free call.
                    HavokNative.hkHeapFree(handlerMemory, 320u);
                }
            }
        }

        private unsafe void cleanup()
        {
            // quit needs m_impl to still be alive, so it must run before the implementation is
            // destroyed below.
            this.quit();
            if (m_debugDisplay != null)
            {
                // The handler is released through its reference count, not through hkHeapFree.
                HavokNative.hkReferencedObject_removeReference((hkReferencedObject*)m_debugDisplay);
                m_debugDisplay = null;
            }
            if (m_impl != null)
            {
                // The destructor runs before the memory is returned, mirroring the in-place
                // construction in the constructor.
                HavokNative.GraphicsBridgeImpl_Destructor(m_impl);
                HavokNative.delete(m_impl);
                // Clearing both fields makes a second cleanup call skip these steps.
                m_impl = null;
            }
        }

        public unsafe void init(IntPtr[] contexts, IntPtr processFactory, [MarshalAs(UnmanagedType.U1)]bool runVdbServer, String[] viewerNames)
        {
            if (m_impl != null)
            {
                HavokNative.GraphicsBridgeImpl_init(m_impl, contexts, processFactory, runVdbServer, viewerNames);
            }
        }

        public void init(IntPtr ctx, IntPtr processFactory, [MarshalAs(UnmanagedType.U1)]bool runVdbServer, String[] viewerNames)
        {
            // The single context is wrapped in a one-element list for the list overload.
            IntPtr[] list = new IntPtr[1];
            list[0] = ctx;
            init(list, processFactory, runVdbServer, viewerNames);
        }

        public void init([MarshalAs(UnmanagedType.U1)]bool runVdbServer)
        {
            // Zero pointers and null viewer names are forwarded to the single-context overload.
            init(IntPtr.Zero, IntPtr.Zero, runVdbServer, null);
        }

        public unsafe void quit()
        {
            if (m_impl != null)
            {
                HavokNative.GraphicsBridgeImpl_quit(m_impl);
            }
        }

        public unsafe void render()
        {
            if (m_debugDisplay != null)
            {
                // The camera is updated before the global changes are applied, both on the same
                // handler.
                HavokNative.hkgDisplayHandler_updateCamera(m_debugDisplay);
                HavokNative.hkDefaultGraphicsGlobalEnv_applyChanges(m_debugDisplay);
            }
        }

        public unsafe IntPtr getInternalPtr()
        {
            // Returns IntPtr.Zero when no handler exists.
            return new IntPtr(m_debugDisplay);
        }

        #region IDisposable Members
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Native resources are released only on the explicit dispose path; with disposing
            // false nothing happens.
            if (disposing)
            {
                cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
