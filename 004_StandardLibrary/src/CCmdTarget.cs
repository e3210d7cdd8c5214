/*
 * Reserves a 64-byte native CCmdTarget object whose only field is private raw storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CCmdTarget
{
	private long storage;
}
