using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeTypes
{
	/// <summary>
	/// COM VARIANT wrapper of 24 bytes, handed to the VARIANT functions as the VARIANT it wraps.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct _variant_t
	{
		private long storage;
	}
}
