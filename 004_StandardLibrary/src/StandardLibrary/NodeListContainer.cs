using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace StandardLibrary
{
	/// <summary>
	/// Linked list of nodes; its nodes are freed one at a time and linked through node pointers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct NodeListContainer
	{
		private long storage;

		/// <summary>
		/// A list node; only its address is stored in the links.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		[MiscellaneousBits(64)]
		[NativeCppClass]
		[DebugInfoInPDB]
		internal struct _Node
		{
			private long storage;
		}
	}
}
