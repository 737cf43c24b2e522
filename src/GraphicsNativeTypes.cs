/*
 * Native types that GraphicsBridge passes by pointer to the engine (stubs/HavokNative.cs stands in
 * for it), declared like those in src/StdAfx.cs. GraphicsBridgeImpl is the 36
 * bytes that the bridge allocates for it, and hkgDisplayHandler the 320 bytes of the handler.
 */
using System;

#pragma warning disable 1591
#pragma warning disable 0169 //never used warnings

/// <summary>
/// The int field gives 4-byte alignment, which 36 divides evenly. The recorded calls in
/// GraphicsBridgeTests show this block obtained by new and released by delete after its destructor.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)] struct GraphicsBridgeImpl { int _; }
/// <summary>
/// The stub constructor writes the world, context and window pointers into the first 24 bytes and
/// the reference count, starting at 1, at offset 24. The other bytes stay as allocated.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 320)] struct hkgDisplayHandler { long _; }
/// <summary>
/// The stub's removeReference reads its count at offset 24 past the address it gets, where
/// hkgConstructDisplayHandler put it. The handler's address is therefore what reaches it as this
/// type.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkReferencedObject { long _; }
/// <summary>
/// World, context and window are each the 8-byte block behind a wrapper's getInternalPtr, matching
/// the sizes declared here.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkgDisplayWorld { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkgDisplayContext { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkgWindow { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkgSystemCreateFuncs { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
struct hkMemoryInitUtil {
    /// <summary>
    /// Nested in hkMemoryInitUtil; a pointer to it is what initThreadSystem takes while the base
    /// system starts.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] public struct SyncInfo { long _; }
}
#pragma warning restore
