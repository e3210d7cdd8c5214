/*
 * Reserves a 1304-byte native CBrightnessL2 object, opaque to managed code, with no public
 * members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 1304)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CBrightnessL2
{
	private long storage;
}
