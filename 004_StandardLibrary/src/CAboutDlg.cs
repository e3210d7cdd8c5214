/*
 * Reserves a 232-byte native CAboutDlg object, the same size as CDialog, with no public members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 232)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CAboutDlg
{
	private long storage;
}
