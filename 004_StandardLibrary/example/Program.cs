/*
 * Runs four checks in one unsafe block, passing values through raw pointers: timeouts mapped to
 * slider positions and then minutes, the key events after a rotation, the feature report sent to a
 * registered HID controller, and a wide-string to UTF-8 conversion.
 */
using System;
using System.Runtime.InteropServices;
using CyUSB;

// Calls a few of Module1's jobs against the stand-ins and prints what came back.
unsafe
{
	Console.WriteLine("Dim timeout (s) -> slider position -> minutes:");
	foreach (uint timeout in new uint[] { 90, 600, 3600, 20000 })
	{
		int position;
		Module1.MapDIMtoPos(timeout, &position);
		// The slider position is reused as the input, and MapDimTime rewrites it in place into
		// minutes.
		uint minutes = (uint)position;
		Module1.MapDimTime(&minutes);
		Console.WriteLine($"  {timeout,6} -> {position,2} -> {minutes}");
	}

	Module1.SimulateScreenRotation(1);
	Console.WriteLine("Rotation to angle 1, key events (key, scan code, flags):");
	Console.WriteLine("  " + string.Join(" ", Win32Stub.KeyEvents));

	CyHidDevice controller = new CyHidDevice(8327, 2819, 7, 8);
	// The controller is added to PluggedIn before ConfigureCyHidDevice runs, so it is in the list
	// during that call.
	USBDeviceList.PluggedIn.Add(controller);
	Module1.ConfigureCyHidDevice();
	Console.WriteLine("Touch controller 8327:2819, feature report sent:");
	Console.WriteLine("  " + BitConverter.ToString(controller.FeaturesSent[0]));

	const string text = "Grüße, 東京";
	// fixed pins the string so the char pointer stays valid during the conversion.
	fixed (char* wide = text)
	{
		sbyte* utf8 = Module1.ConvertWideToUtf8(wide);
		Console.WriteLine($"UTF-8 of \"{text}\":");
		// The span reads up to the null terminator, which leaves the terminator out.
		Console.WriteLine("  " + BitConverter.ToString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)utf8).ToArray()));
		NativeMemory.Free(utf8);
	}
}
