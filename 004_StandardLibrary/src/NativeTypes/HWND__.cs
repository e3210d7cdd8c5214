using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeTypes
{
	/// <summary>
	/// Window handle target; only its address is passed on, as the window a message goes to.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[MiscellaneousBits(65)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct HWND__
	{
		private long storage;
	}
}
