using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeTypes
{
	/// <summary>
	/// Buffer of 255 wide characters (510 bytes); CopyWideString copies into it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 510)]
	[MiscellaneousBits(65)]
	[NativeCppClass]
	[DebugInfoInPDB]
	[UnsafeValueType]
	internal struct WideCharBuffer
	{
		private char storage;
	}
}
