using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// MFC window base; the dialogs and controls are passed to the window stand-ins as this.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CWnd
{
	private long storage;
}
