/*
 * Reserves a 32-byte native CDC object; EraseTranslucentBackground receives it by pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 32)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CDC
{
	private long storage;
}
