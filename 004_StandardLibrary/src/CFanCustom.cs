/*
 * Reserves an 11672-byte native CFanCustom object whose only field is private raw storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 11672)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CFanCustom
{
	private long storage;
}
