using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace StandardLibrary
{
	/// <summary>
	/// Deallocator for ListNodeBase nodes; it frees each node on its own.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct ListNodeDeallocator
	{
		private long storage;
	}
}
