using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace StandardLibrary
{
	/// <summary>
	/// Deallocator for NodeListContainer nodes; it frees each node on its own.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct NodeDeallocator
	{
		private long storage;
	}
}
