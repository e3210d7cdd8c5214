using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace ATL
{
	/// <summary>
	/// ATL time of 8 bytes: a time_t in seconds since 1970 (UTC).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct CTime
	{
		private long storage;
	}
}
