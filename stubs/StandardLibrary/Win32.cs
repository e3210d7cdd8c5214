// Stands in for the Win32 and COM calls Module1 makes (cursor, keyboard input, window messages,
// mouse speed, sleep, files, handles, libraries, VARIANT). Files and sleep are real, through .NET;
// where Windows would act on the desktop, the stand-in keeps the state the calls leave.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using NativeTypes;

/// <summary>
/// What the Win32 stand-in holds: the cursor set, the key events in order, the messages sent,
/// the mouse speed, and the handles closed and libraries freed.
/// </summary>
internal static unsafe class Win32Stub
{
	internal static void* Cursor;
	internal static readonly List<(byte Key, byte Scan, uint Flags)> KeyEvents = new List<(byte, byte, uint)>();
	internal static readonly List<(nint Window, uint Message, ulong WParam, long LParam)> Sent = new List<(nint, uint, ulong, long)>();
	internal static uint MouseSpeed = 10;
	internal static readonly List<nint> Closed = new List<nint>();
	internal static readonly List<ulong> Freed = new List<ulong>();
}

internal partial class Module1
{
	/// <summary>
	/// Returns the cursor set before; the one set is kept.
	/// </summary>
	internal unsafe static void* SetCursor(void* cursor)
	{
		void* previous = Win32Stub.Cursor;
		Win32Stub.Cursor = cursor;
		return previous;
	}

	/// <summary>
	/// Only the built-in cursors (null instance) are asked for: the handle of one is its id.
	/// </summary>
	internal unsafe static void* LoadCursorW(void* instance, char* cursorName)
	{
		return cursorName;
	}

	internal unsafe static void* LoadCursorW(long instance, long cursorName) => LoadCursorW((void*)instance, (char*)cursorName);

	/// <summary>
	/// No window here processes the message: it is kept and 0 comes back.
	/// </summary>
	internal unsafe static long SendMessageW(HWND__* window, uint message, ulong wParam, long lParam)
	{
		Win32Stub.Sent.Add(((nint)window, message, wParam, lParam));
		return 0L;
	}

	internal static void keybd_event(byte key, byte scan, uint flags, ulong extraInfo)
	{
		Win32Stub.KeyEvents.Add((key, scan, flags));
	}

	/// <summary>
	/// Virtual key to scan code (map type 0) for the keys used: Ctrl, Alt and the four arrows;
	/// a key without a translation gives 0.
	/// </summary>
	internal static uint MapVirtualKeyW(uint code, uint mapType)
	{
		return code switch
		{
			17u => 0x1Du,
			18u => 0x38u,
			37u => 0x4Bu,
			38u => 0x48u,
			39u => 0x4Du,
			40u => 0x50u,
			_ => 0u,
		};
	}

	internal static void Sleep(uint milliseconds)
	{
		Thread.Sleep((int)milliseconds);
	}

	/// <summary>
	/// Answers SPI_GETMOUSESPEED (112) with the mouse speed; other actions fail with 0.
	/// </summary>
	internal unsafe static int SystemParametersInfoW(uint action, uint param, void* value, uint winIni)
	{
		if (action != 112u)
		{
			return 0;
		}
		*(uint*)value = Win32Stub.MouseSpeed;
		return 1;
	}

	internal unsafe static int CopyFileW(char* existingFileName, char* newFileName, int failIfExists)
	{
		try
		{
			File.Copy(new string(existingFileName), new string(newFileName), failIfExists == 0);
			return 1;
		}
		catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
		{
			return 0;
		}
	}

	/// <summary>
	/// Creates one directory: fails with 0 when the path exists or its parent does not.
	/// </summary>
	internal unsafe static int CreateDirectoryW(char* pathName, _SECURITY_ATTRIBUTES* securityAttributes)
	{
		string path = Path.GetFullPath(new string(pathName));
		if (Path.Exists(path) || !Directory.Exists(Path.GetDirectoryName(path)))
		{
			return 0;
		}
		Directory.CreateDirectory(path);
		return 1;
	}

	internal unsafe static int CloseHandle(void* handle)
	{
		Win32Stub.Closed.Add((nint)handle);
		return 1;
	}

	internal static int FreeLibrary(ulong module)
	{
		Win32Stub.Freed.Add(module);
		return 1;
	}

	/// <summary>
	/// Sets the type tag (the first two bytes) to VT_EMPTY.
	/// </summary>
	internal unsafe static void VariantInit(tagVARIANT* variant)
	{
		*(ushort*)variant = 0;
	}

	/// <summary>
	/// Frees a held BSTR (VT_BSTR, 8, its pointer at offset 8) and leaves the VARIANT empty.
	/// </summary>
	internal unsafe static int VariantClear(tagVARIANT* variant)
	{
		if (*(ushort*)variant == 8)
		{
			Marshal.FreeBSTR(*(nint*)((byte*)variant + 8));
		}
		*(ushort*)variant = 0;
		return 0;
	}
}
