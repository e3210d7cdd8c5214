/*
 * Reserves a 16-byte native CAudioEndpointVolumeCallback object whose only field is private raw
 * storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CAudioEndpointVolumeCallback
{
	private long storage;
}
