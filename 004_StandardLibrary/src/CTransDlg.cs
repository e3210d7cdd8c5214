/*
 * Opaque native struct for the trans dialog, holding one private 8-byte field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Trans dialog.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CTransDlg
{
	private long storage;
}
