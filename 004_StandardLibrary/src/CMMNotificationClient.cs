using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Audio device notification client; every notification is acknowledged with zero.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CMMNotificationClient
{
	private long storage;
}
