using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// MFC runtime class record; the runtime class getters return one static record per class.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CRuntimeClass
{
	private long storage;
}
