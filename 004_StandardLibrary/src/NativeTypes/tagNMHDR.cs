using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeTypes
{
	/// <summary>
	/// Common control notification header; the notify handlers only set their result.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[MiscellaneousBits(65)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct tagNMHDR
	{
		private long storage;
	}
}
