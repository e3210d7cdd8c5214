/*
 * Reserves a 41-byte native block, marked UnsafeValueType, with no public members to read.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 41)]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
[UnsafeValueType]
internal struct OpaqueBlock41
{
	private long storage;
}
