/*
 * Opaque native struct for the smart colour dialog, holding one private 8-byte field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Smart colour dialog.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CSMARTCOLOR
{
	private long storage;
}
