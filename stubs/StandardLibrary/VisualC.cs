// Stands in for the Microsoft.VisualC assembly of .NET Framework, which net10.0 lacks: the two
// attributes that mark the native struct layouts (NativeCppClass and UnsafeValueType are in .NET).
using System;

namespace Microsoft.VisualC
{
	/// <summary>
	/// Carries the native compiler's attribute bits for a struct.
	/// </summary>
	[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class)]
	internal sealed class MiscellaneousBitsAttribute : Attribute
	{
		public MiscellaneousBitsAttribute(int bits)
		{
			Bits = bits;
		}

		public int Bits { get; }
	}

	/// <summary>
	/// Marks a struct whose debug information lives in the program database.
	/// </summary>
	[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class)]
	internal sealed class DebugInfoInPDBAttribute : Attribute
	{
	}
}
