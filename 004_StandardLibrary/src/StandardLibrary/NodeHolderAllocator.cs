/*
 * Declares a field-less node-holder allocator; its assignment operator does nothing because there
 * is no state to copy.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace StandardLibrary
{
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct NodeHolderAllocator
	{
		[SpecialName]
		public unsafe static void AssignFrom(NodeHolderAllocator* target, NodeHolderAllocator* source)
		{
		}
	}
}
