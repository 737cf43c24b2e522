/*
 * Does the native filter host's part, and no more: lays out a filter object in native memory with
 * the renderer name from the first argument (none: no renderer) and a contents root, hands both to
 * Module1.processManaged, and waits until the preview thread ends, when its window is closed.
 */
using System;
using System.Runtime.InteropServices;

internal static unsafe class Program
{
    private static void Main(string[] args)
    {
        // The filter object: the renderer name as an hkStringOld (the native stand-in's layout, one
        // pointer to a zero-terminated string) at offset 24; the contents handle at 52 is set by
        // the preview thread.
        IntPtr filter = Marshal.AllocHGlobal(sizeof(hctFilterToolStubImpl));
        *(hctFilterToolStubImpl*)filter = default;
        *(IntPtr*)(filter + 24) = Marshal.StringToHGlobalAnsi(args.Length > 0 ? args[0] : "");
        IntPtr contents = Marshal.AllocHGlobal(sizeof(hkRootLevelContainer));

        Module1.processManaged((hctFilterToolStubImpl*)filter, (hkRootLevelContainer*)contents);
        Console.WriteLine("Preview running; close its window to end.");

        foreach (ActiveThreadInfo info in ActiveThreadContainer.s_activeThreads.ToArray())
        {
            if (info.filter == (hctFilterToolStubImpl*)filter)
            {
                info.thread.Join();
            }
        }
    }
}
