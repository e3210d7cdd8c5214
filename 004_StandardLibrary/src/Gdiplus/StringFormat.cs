using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Gdiplus
{
	/// <summary>
	/// GDI+ string format wrapper; its first 8 bytes hold the native format handle.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct StringFormat
	{
		private long storage;
	}
}
