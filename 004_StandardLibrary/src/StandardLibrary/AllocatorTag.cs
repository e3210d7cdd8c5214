/*
 * Declares a field-less allocator tag whose assignment operator copies nothing and returns at
 * once.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace StandardLibrary
{
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct AllocatorTag
	{
		[SpecialName]
		public unsafe static void AssignFrom(AllocatorTag* target, AllocatorTag* source)
		{
		}
	}
}
