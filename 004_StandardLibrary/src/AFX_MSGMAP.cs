/*
 * Reserves a 16-byte native AFX_MSGMAP object; the message-map getters in Module1 return pointers
 * to it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct AFX_MSGMAP
{
	private long storage;
}
