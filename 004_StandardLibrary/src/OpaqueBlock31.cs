/*
 * Reserves a 31-byte native block, marked UnsafeValueType, with no public members to read.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 31)]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
[UnsafeValueType]
internal struct OpaqueBlock31
{
	private long storage;
}
