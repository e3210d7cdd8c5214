/*
 * Reserves a 288-byte native AFX_MODULE_STATE object, marked UnsafeValueType, with no public
 * members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 288)]
[UnsafeValueType]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct AFX_MODULE_STATE
{
	private long storage;
}
