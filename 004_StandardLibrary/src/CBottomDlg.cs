/*
 * Reserves a 384-byte native CBottomDlg object; its contents are reachable only through native
 * code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 384)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CBottomDlg
{
	private long storage;
}
