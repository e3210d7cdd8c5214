using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Gdiplus
{
	/// <summary>
	/// GDI+ graphics wrapper; its first 8 bytes hold the native graphics handle.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct Graphics
	{
		private long storage;
	}
}
