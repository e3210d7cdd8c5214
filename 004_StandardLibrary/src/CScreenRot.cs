/*
 * Opaque native struct for the screen rotation dialog, holding one private 8-byte field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Screen rotation dialog.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CScreenRot
{
	private long storage;
}
