/*
 * Reserves a 400-byte native CFrameWnd object, opaque to managed code, with no public members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 400)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CFrameWnd
{
	private long storage;
}
