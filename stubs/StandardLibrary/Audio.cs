// Stands in for the audio endpoint helper (volume, audio jack) and the device manager rescan,
// devices these machines lack. The stand-in keeps the level set, the notify window, whether the
// endpoint is set up, whether a caller plugged the jack in, and how many rescans were asked for.
using NativeTypes;

/// <summary>
/// What the audio and device manager stand-in holds.
/// </summary>
internal static unsafe class AudioStub
{
	internal static uint Level;
	internal static bool Initialized;
	internal static HWND__* NotifyWindow;
	internal static bool JackPluggedIn;
	internal static int Rescans;
}

internal partial class Module1
{
	internal unsafe static int GetVol(uint* level)
	{
		*level = AudioStub.Level;
		return 1;
	}

	internal static int SetVol(uint level)
	{
		AudioStub.Level = level;
		return 1;
	}

	/// <summary>
	/// Sets the endpoint up; its volume changes are to be posted to the notify window.
	/// </summary>
	internal unsafe static int InitAudioVolume(HWND__* notifyWindow)
	{
		AudioStub.Initialized = true;
		AudioStub.NotifyWindow = notifyWindow;
		return 1;
	}

	internal unsafe static void DeInitAudioVolume()
	{
		AudioStub.Initialized = false;
		AudioStub.NotifyWindow = null;
	}

	internal unsafe static int IsAudioJackPlugIn(int* pluggedIn)
	{
		*pluggedIn = AudioStub.JackPluggedIn ? 1 : 0;
		return 1;
	}

	internal static void ScanForHardwareChanges()
	{
		AudioStub.Rescans++;
	}
}
