/*
 * Reserves a 2024-byte native CBrightnessDlg object whose only field is private raw storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 2024)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CBrightnessDlg
{
	private long storage;
}
