using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeTypes
{
	/// <summary>
	/// COM VARIANT of 24 bytes; the type tag in its first two bytes is written by VariantInit and VariantClear.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[MiscellaneousBits(65)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct tagVARIANT
	{
		private long storage;
	}
}
