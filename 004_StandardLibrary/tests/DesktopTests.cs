/*
 * Unit tests drive Module1's desktop helpers (dim-time mapping, screen-rotation keystrokes, mouse
 * speed, touch controller setup, volume, file and directory calls, wide-string conversion, library
 * unloading) and check the results against what Win32Stub, AudioStub and the USB device list
 * record. Tests that read a recorded list either clear it first or compare against a count taken
 * beforehand, because that state is static and outlives each test.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using CyUSB;
using NativeTypes;

// The stand-ins keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class DesktopTests
{
	[Fact]
	public void DimTimeoutMapsToSliderPositionAndBack()
	{
		int pos;
		// The expected positions pin the mapping as it is: timeouts below 60 give 0, and 250,
		// which lies between 239 (position 3) and 300 (position 4), also gives 0.
		foreach ((uint timeout, int expected) in new[] { (59u, 0), (60u, 1), (239u, 3), (250u, 0), (300u, 4), (3600u, 11), (18000u, 15) })
		{
			Module1.MapDIMtoPos(timeout, &pos);
			Assert.Equal(expected, pos);
		}
		// MapDimTime rewrites its argument in place, so each case seeds the value with the slider
		// index and reads back the mapped time, for example index 10 becoming 45.
		foreach ((uint index, uint expected) in new[] { (3u, 3u), (4u, 5u), (10u, 45u), (15u, 300u) })
		{
			uint value = index;
			Module1.MapDimTime(&value);
			Assert.Equal(expected, value);
		}
	}

	/// <summary>
	/// Each angle 0 to 3 pairs with a Win32 arrow virtual-key code (Up 38, Left 37, Down 40, Right
	/// 39) and its keyboard scan code.
	/// </summary>
	[Theory]
	[InlineData(0, 38, 0x48)]
	[InlineData(1, 37, 0x4B)]
	[InlineData(2, 40, 0x50)]
	[InlineData(3, 39, 0x4D)]
	public void ScreenRotationPressesThenReleasesCtrlAltArrow(byte angle, byte arrow, byte scan)
	{
		Win32Stub.KeyEvents.Clear();
		Module1.SimulateScreenRotation(angle);
		// Entries are (virtual key, scan code, flags): Ctrl, Alt and the arrow go down with flags
		// 0, then come up in the same order with flag 2, the key-up flag.
		Assert.Equal(new (byte, byte, uint)[] { (17, 0x1D, 0), (18, 0x38, 0), (arrow, scan, 0), (17, 0x1D, 2), (18, 0x38, 2), (arrow, scan, 2) }, Win32Stub.KeyEvents);
	}

	[Fact]
	public void MouseSpeedIsRead()
	{
		Win32Stub.MouseSpeed = 14;
		uint speed;
		// GetMouseSpeed reports success as 1 and writes the stub's speed through the pointer.
		Assert.Equal(1, Module1.GetMouseSpeed(&speed));
		Assert.Equal(14u, speed);
	}

	[Fact]
	public void TouchControllerGetsFeature35()
	{
		// The first call runs with no devices plugged in and only has to return without sending
		// anything.
		USBDeviceList.PluggedIn.Clear();
		Module1.ConfigureCyHidDevice();
		// Both product ids count as the touch controller; a device of the same vendor with product
		// 1 must be left alone.
		foreach (ushort product in new ushort[] { 2819, 2561 })
		{
			CyHidDevice other = new CyHidDevice(8327, 1, 5, 4), controller = new CyHidDevice(8327, product, 5, 4);
			USBDeviceList.PluggedIn.Clear();
			USBDeviceList.PluggedIn.AddRange(new[] { other, controller });
			Module1.ConfigureCyHidDevice();
			Assert.Empty(other.FeaturesSent);
			// The controller gets exactly one feature report, with 35 as its second byte.
			Assert.Equal(new byte[] { 5, 35, 0, 0 }, Assert.Single(controller.FeaturesSent));
		}
	}

	[Fact]
	public void VolumeIsSetReadReinitialisedAndJackChecked()
	{
		int plugged;
		uint level;
		Assert.Equal(1, Module1.SetVolume(40));
		Assert.Equal(1, Module1.GetVolume(&level));
		Assert.Equal(40u, level);
		// 0x10 is never dereferenced; it only has to reach the audio stub unchanged as the notify
		// window.
		Module1.g_pNotifyWnd = (HWND__*)0x10;
		Assert.Equal(1, Module1.ReinitAudioVolume());
		Assert.True(AudioStub.Initialized && AudioStub.NotifyWindow == Module1.g_pNotifyWnd);
		AudioStub.JackPluggedIn = true;
		Assert.Equal(1, Module1.CheckAudioJackPlugIn(&plugged));
		Assert.Equal(1, plugged);
	}

	[Fact]
	public void RescanHardwareAsksForOneRescan()
	{
		// Rescans is static and may already be above zero, so only the increase of one is checked.
		int before = AudioStub.Rescans;
		Module1.RescanHardware();
		Assert.Equal(before + 1, AudioStub.Rescans);
	}

	[Fact]
	public void FilesAreCopiedAndDirectoriesCreated()
	{
		string root = Directory.CreateTempSubdirectory().FullName, dir = Path.Combine(root, "d"), source = Path.Combine(root, "a"), target = Path.Combine(dir, "b");
		File.WriteAllText(source, "x");
		fixed (char* d = dir, s = source, t = target, nested = Path.Combine(root, "n", "m"))
		{
			// Creation returns 1, an existing directory returns 0, and a path whose parent "n"
			// does not exist also returns 0, so missing parents are not created.
			Assert.Equal(1, Module1.CreateDirectory(d, null));
			Assert.Equal(0, Module1.CreateDirectory(d, null));
			Assert.Equal(0, Module1.CreateDirectory(nested, null));
			// With the third argument 1 a copy onto an existing target fails with 0; with 0 it
			// overwrites.
			Assert.Equal(1, Module1.CopyFile(s, t, 1));
			Assert.Equal(0, Module1.CopyFile(s, t, 1));
			Assert.Equal(1, Module1.CopyFile(s, t, 0));
		}
		Assert.Equal("x", File.ReadAllText(target));
		Directory.Delete(root, true);
	}

	[Fact]
	public void WideTextIsCopiedAndConvertedToUtf8()
	{
		// The text mixes ASCII with characters that take two bytes (ü, ß) and three bytes (東, 京,
		// €) in UTF-8.
		const string text = "Grüße, 東京 €";
		WideCharBuffer buffer;
		fixed (char* s = text)
		{
			// CopyWideString returns 0 on success and leaves a null-terminated copy in the buffer.
			Assert.Equal(0, Module1.CopyWideString(&buffer, s));
			Assert.Equal(text, new string((char*)&buffer));
			// The UTF-8 result is native memory, so the test frees it with NativeMemory.Free.
			sbyte* utf8 = Module1.ConvertWideToUtf8(s);
			Assert.Equal(Encoding.UTF8.GetBytes(text), MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)utf8).ToArray());
			NativeMemory.Free(utf8);
		}
	}

	[Fact]
	public void UnloadLibraryFreesALoadedHandleOnly()
	{
		// The pad's first 8 bytes are treated as the loaded library handle, seeded here as 0x7000.
		CElanSmartPad1 pad;
		*(long*)&pad = 0x7000;
		Win32Stub.Freed.Clear();
		Module1.UnloadLibrary(&pad);
		Assert.Equal(0L, *(long*)&pad);
		// Unloading zeroed the handle, so the second call frees nothing and Freed holds only
		// 0x7000.
		Module1.UnloadLibrary(&pad);
		Assert.Equal(new ulong[] { 0x7000 }, Win32Stub.Freed);
	}
}
