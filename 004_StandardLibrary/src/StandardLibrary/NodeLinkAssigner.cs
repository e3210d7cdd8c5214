using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace StandardLibrary
{
	/// <summary>
	/// Assigns one NodeListContainer node link to another.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct NodeLinkAssigner
	{
		private long storage;
	}
}
