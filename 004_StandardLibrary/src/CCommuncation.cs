/*
 * Reserves a 1672-byte native CCommuncation object, opaque to managed code, with no public
 * members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 1672)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CCommuncation
{
	private long storage;
}
