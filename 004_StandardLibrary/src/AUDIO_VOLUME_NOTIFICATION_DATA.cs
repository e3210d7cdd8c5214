/*
 * Reserves a 32-byte native AUDIO_VOLUME_NOTIFICATION_DATA record, marked UnsafeValueType; its
 * only named field is a private int.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct AUDIO_VOLUME_NOTIFICATION_DATA
{
	private int storage;
}
