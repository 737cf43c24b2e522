/*
 * Native types that the bridge's preview and module-start code passes by pointer, declared like
 * those in src/StdAfx.cs. hctFilterToolStubImpl holds the renderer name as an
 * hkStringOld at offset 24 and the contents handle as an int at offset 52; the hkStringOld layout
 * is the native stand-in's (stubs/native/hkNative.c): one pointer to a zero-terminated string.
 */
using System;

#pragma warning disable 1591
#pragma warning disable 0169 //never used warnings
#pragma warning disable CS8981

/// <summary>
/// Size = 56 makes sizeof 56, which Program and PreviewTests allocate for the filter. The 8-byte
/// name pointer at 24 and the 4-byte contents int at 52 both end inside it (52 + 4 = 56). The long
/// field gives the struct 8-byte alignment, which 56 keeps. Assigning default zeroes the whole
/// block, so the name pointer is null until the host writes it.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)] public struct hctFilterToolStubImpl { long _; }
/// <summary>
/// Has the same 56 bytes as hctFilterToolStubImpl. As in every struct here, the single private
/// field only sets alignment and is never read, so Size alone gives the native size.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)] struct hctModelessFilter { long _; }
/// <summary>
/// One 8-byte slot, the width of a single pointer on a 64-bit target.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hctModelessFilterDescriptor { long _; }
/// <summary>
/// The same pointer-wide 8-byte layout as the descriptor above.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hctFilterInterface { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hctFilterManagerInterface { long _; }
/// <summary>
/// These 16 bytes are what Program allocates for the contents, without zeroing them, and passes to
/// processManaged; the managed side only handles the address.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkRootLevelContainer { long _; }
/// <summary>
/// Size 8 matches the single pointer that the host writes at offset 24 with StringToHGlobalAnsi.
/// Reading the filter's field at 24 as an hkStringOld therefore yields that pointer to the
/// zero-terminated ANSI name.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkStringOld { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkVtableClassRegistry { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkMemoryRouter { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkMemoryAllocator { long _; }
/// <summary>
/// A byte field with Size 1 gives a one-byte value with 1-byte alignment, unlike the 8-byte-aligned
/// types around it.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)] struct hkBool { byte _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct NativeArray { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct StringGcRoot { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)] struct _RTL_CRITICAL_SECTION { long _; }
/// <summary>
/// An int field gives this struct 4-byte alignment for its 16 bytes, where the types above use a
/// long.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct _GUID { int _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct _EXCEPTION_POINTERS { long _; }

namespace Bridge {
/// <summary>
/// Unlike the types above, this one sits inside Bridge. ModuleStartTests declares one on the stack
/// and passes its address to Module1's construct, initialize and destruct calls in that order.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct LanguageSupport { long _; }
}
#pragma warning restore
