/*
 * Reserves a 1000-byte native CCAMDLG object whose only field is private raw storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 1000)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CCAMDLG
{
	private long storage;
}
