/*
 * Reserves a 38-byte native block, marked UnsafeValueType, whose only field is private storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 38)]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
[UnsafeValueType]
internal struct OpaqueBlock38
{
	private long storage;
}
