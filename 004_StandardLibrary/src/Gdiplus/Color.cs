using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Gdiplus
{
	/// <summary>
	/// GDI+ colour of 4 bytes: one ARGB value, alpha in the high byte.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct Color
	{
		private int storage;
	}
}
