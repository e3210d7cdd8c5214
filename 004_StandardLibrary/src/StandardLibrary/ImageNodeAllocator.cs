/*
 * Declares a field-less image-node allocator whose assignment operator has an empty body, so
 * assignment changes nothing.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace StandardLibrary
{
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct ImageNodeAllocator
	{
		[SpecialName]
		public unsafe static void AssignFrom(ImageNodeAllocator* target, ImageNodeAllocator* source)
		{
		}
	}
}
