using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Gdiplus
{
	/// <summary>
	/// GDI+ font family wrapper; its first 8 bytes hold the native family handle.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct FontFamily
	{
		private long storage;
	}
}
