using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeTypes
{
	/// <summary>
	/// Security attributes for a new directory; passed through unread.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[MiscellaneousBits(65)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct _SECURITY_ATTRIBUTES
	{
		private long storage;
	}
}
