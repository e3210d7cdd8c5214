using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Core Audio property key, passed by value to the property change notification.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct _tagpropertykey
{
	private long storage;
}
