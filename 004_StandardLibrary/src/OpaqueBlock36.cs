/*
 * Reserves a 36-byte native block, marked UnsafeValueType, whose only field is private storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 36)]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
[UnsafeValueType]
internal struct OpaqueBlock36
{
	private long storage;
}
