/*
 * Reserves a 24-byte native CElanSmartPad1 object; UnloadLibrary treats its first 8 bytes as a
 * module handle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CElanSmartPad1
{
	private long storage;
}
