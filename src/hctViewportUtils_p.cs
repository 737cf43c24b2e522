/*
 * Declares two sequential-layout native structs, each sized by its Size attribute rather than its
 * single field.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.Contracts;

#region Native structures

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct hkAabb
{
    /// <summary>
    /// Only eight bytes are declared here, so Size = 32 leaves 24 bytes of padding.
    /// </summary>
    Int64 v;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct hkIntVector
{
    /// <summary>
    /// Size = 16 pads this eight-byte field to sixteen bytes.
    /// </summary>
    Int64 vals;
}

#endregion
