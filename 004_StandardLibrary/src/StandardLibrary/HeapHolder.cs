using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace StandardLibrary
{
	/// <summary>
	/// Holder whose first 8 bytes hold a heap block it owns.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct HeapHolder
	{
		private long storage;
	}
}
