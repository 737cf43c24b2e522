/*
 * Managed types that the module's load and unload code uses: the progress of a load stage, a type
 * whose Module is this module, and the native runtime's start state.
 */
#pragma warning disable 1591

namespace Bridge {
    internal static class Progress {
        internal enum State {
            NotStarted,
            Started,
            Finished
        }
    }

    internal static class ThisModule {
    }
}

internal enum __enative_startup_state {
    uninitialized,
    initializing,
    initialized
}
