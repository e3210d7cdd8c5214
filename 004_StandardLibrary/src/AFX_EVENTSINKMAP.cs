/*
 * Reserves a 24-byte native AFX_EVENTSINKMAP object, opaque to managed code, with no public
 * members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct AFX_EVENTSINKMAP
{
	private long storage;
}
