using System;

#pragma warning disable 1591
#pragma warning disable 0169 //never used warnings
#pragma warning disable 1692
#pragma warning disable CS8981

/// <summary>
/// HWND__, HDC__ and HINSTANCE__ follow the Windows DECLARE_HANDLE shape, a struct holding a single
/// int, so native handles appear in managed signatures as pointers to these types. Size = 4 equals
/// the int exactly, leaving no padding. They are marked internal explicitly, which is also the
/// default the engine types below rely on.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)] internal struct HWND__ { int _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)] internal struct HDC__ { int _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)] internal struct HINSTANCE__ { int _; }

/// <summary>
/// Size = 24 matches this Windows structure with 8-byte pointers: a 4-byte length, 4 bytes of
/// padding, an 8-byte descriptor pointer, a 4-byte inherit flag and 4 more bytes of padding. With
/// 4-byte pointers the native struct is 12 bytes, so this declaration only lines up in a 64-bit
/// process.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] internal struct _SECURITY_ATTRIBUTES { long _; }
/// <summary>
/// The single long takes the first 8 of the 64 bytes and StructLayout pads the remaining 56, so
/// sizeof reports 64 while managed code can reach none of the contents; the long field also makes
/// the struct 8-byte aligned.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] internal struct _TP_CALLBACK_ENVIRON_V1 { long _; }
/// <summary>
/// Here the field is an int, so the struct is 4-byte aligned and Size = 8 adds 4 bytes of padding
/// after it. Its all-lowercase name, like that of _lldiv_t, is what the CS8981 suppression above
/// covers.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] internal struct _ldiv_t { int _; }
/// <summary>
/// Only this type carries UnsafeValueType, which marks it as holding an unmanaged buffer that could
/// be overrun; its 16 bytes are one long plus 8 bytes of padding.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, System.Runtime.CompilerServices.UnsafeValueType, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] internal struct _lldiv_t { long _; }

/// <summary>
/// The engine types from here on have no access modifier, so as top-level types they are internal,
/// and their public nested types are reachable only inside this assembly. Size = 40 means one
/// declared long plus 32 bytes of padding, so advancing an hkArrayStreamWriter pointer by one moves
/// 40 bytes.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)] struct hkArrayStreamWriter { long _; }
/// <summary>
/// The engine types are separate structs, not a hierarchy: C# value types cannot inherit, so
/// nothing here converts a pointer to one type into a pointer to another, and each pointer type
/// must match the object it addresses.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkBaseObject { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkBuiltinTypeRegistry { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkClassNameRegistry { long _; }
/// <summary>
/// Unlike the others, this type has no field and no StructLayout, so it is an empty struct that C#
/// sizes at 1 byte. It serves as the enclosing scope for Allocator, whose 8 bytes are not part of
/// it.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
struct hkContainerDebugAllocator {
    /// <summary>
    /// Public nested types are marked CLSCompliant(false), which keeps them out of CLS compliance
    /// checks for the assembly; inside an internal struct they still can't be seen outside it.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] public struct Allocator { long _; }
}
/// <summary>
/// The field _ is private and no members are declared, so managed code can only pass the address of
/// these 40 bytes on, not inspect or initialize them.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)] struct hkCriticalSection { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkDataArray { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkDataArrayImpl { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkDataArray_Value { long _; }
/// <summary>
/// hkDataClass stays 8 bytes even though Cinfo inside it is 40 and Member inside Cinfo is 24,
/// because nested type declarations are not fields; the full name hkDataClass.Cinfo.Member follows
/// the native nesting.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkDataClass { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)] public struct Cinfo { long _;
        [System.CLSCompliant(false)]
        [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] public struct Member { long _; }
    }
}
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkDataClassImpl { long _; }
/// <summary>
/// hkDataClass_MemberInfo is a top-level 32-byte type, distinct from the 24-byte
/// hkDataClass.Cinfo.Member, so arrays of the two stride differently and one cannot stand for the
/// other.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] struct hkDataClass_MemberInfo { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkDataObject { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkDataObjectImpl { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkDataObject_Handle { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkDataObject_Value { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkDataRefCounted { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkDataWorld { long _; }
/// <summary>
/// The three class name registry types are unrelated structs of 16, 56 and 48 bytes; whatever
/// relation their native classes have, C# sees none.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)] struct hkDefaultClassNameRegistry { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)] struct hkDynamicClassNameRegistry { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] struct hkErrStream { long _; }
/// <summary>
/// The nested DirectoryListing and Entry, at 24 and 32 bytes, are both larger than the 16-byte
/// hkFileSystem that encloses them, which nesting allows because they are separate types.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkFileSystem { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] public struct DirectoryListing { long _; }
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] public struct Entry { long _; }
}
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)] struct hkFinishLoadedObjectFlag { int _; }
/// <summary>
/// hkFloat16 and hkHalf below hold a short, so they are 2 bytes with 2-byte alignment and no
/// padding; managed code sees only the raw 16 bits, with no conversion to or from float.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 2)] struct hkFloat16 { short _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 112)] struct hkFreeList { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] public struct Block { long _; }
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] public struct Element { long _; }
}
/// <summary>
/// hkFreeListAllocator reserves 5496 bytes, 8 for the long and 5488 of padding. Its nested Cinfo is
/// 1000 bytes, so memory behind a pointer of that type must span at least that much.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 5496)] struct hkFreeListAllocator { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1000)] public struct Cinfo { long _; }
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] public struct FreeListCinfo { long _; }
}
/// <summary>
/// At 31144 bytes this is the largest type here; declaring one as a local puts all 31144 bytes on
/// the stack, while a pointer to it costs 8.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 31144)] struct hkFreeListMemorySystem { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 464)] public struct ThreadData { long _; }
}
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 2)] struct hkHalf { short _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 80)] struct hkLifoAllocator { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] struct hkMallocAllocator { long _; }
/// <summary>
/// FrameInfo writes its field as private int, which is the same access a field gets with no
/// modifier, so it matches the other types; it is 4 bytes with no padding.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkMemorySystem { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)] public struct FrameInfo { private int _; }
}
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] struct hkMemoryTrack { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] struct hkMemoryTrackStreamWriter { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] struct hkOstream { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] public struct CustomFormater { long _; }
}
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] struct hkPlatformObjectWriter { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public struct Cache { long _; }
}
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] struct hkQTransform { long _; }
/// <summary>
/// Pointer arithmetic strides by Size: element 2 of an hkQsTransform pointer starts 96 bytes in,
/// and element 2 of an hkQTransform pointer starts 64 bytes in, so a wrong Size would misplace
/// every element after the first.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)] struct hkQsTransform { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkRefVariant { long _; }
/// <summary>
/// Local is 8 bytes but holds an int, so 4 bytes of padding follow it and it is 4-byte aligned,
/// unlike Finish, Global and Import, which hold a long.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)] struct hkRelocationInfo { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] public struct Finish { long _; }
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] public struct Global { long _; }
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] public struct Import { long _; }
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] public struct Local { private int _; }
}
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkSimdReal { long _; }
/// <summary>
/// Node is nested two levels deep as hkStackTracer.CallTree.Node, and the three sizes, 24, 32 and
/// 24 bytes, do not depend on each other.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] struct hkStackTracer { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)] public struct CallTree { long _;
        [System.CLSCompliant(false)]
        [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] public struct Node { long _; }
    }
}
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkStreamReader { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkStreamWriter { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] struct hkStringPtr { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkSubString { long _; }
/// <summary>
/// FreeElem is 8 bytes, exactly its long, while FreeList around it is 16 and hkThreadMemory is 440,
/// each sized on its own.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 440)] struct hkThreadMemory { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] public struct FreeList { long _;
        [System.CLSCompliant(false)]
        [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)] public struct FreeElem { long _; }
    }
}
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)] struct hkTypeInfo { long _; }
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)] struct hkTypeInfoRegistry { long _; }
/// <summary>
/// Inside hkTypeManager the simple name Type refers to the nested struct, not to System.Type from
/// the using directive, so code added to this struct must write System.Type out to reach the
/// reflection type.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 256)] struct hkTypeManager { long _;
    [System.CLSCompliant(false)]
    [System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)] public struct Type { long _; }
}
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(65), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkVariant { long _; }
/// <summary>
/// The restore after this last type re-enables every warning disabled at the top, so anything added
/// after it is checked normally, while types added before it keep the suppressions.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass, Microsoft.VisualC.MiscellaneousBits(64), Microsoft.VisualC.DebugInfoInPDB]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)] struct hkVector4Comparison { long _; }
#pragma warning restore
