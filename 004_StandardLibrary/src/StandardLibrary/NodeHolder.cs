using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace StandardLibrary
{
	/// <summary>
	/// Node holder whose first 8 bytes hold the pointer to its proxy.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct NodeHolder
	{
		private long storage;
	}
}
