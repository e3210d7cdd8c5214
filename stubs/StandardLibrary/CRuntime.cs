// Stands in for the C runtime functions Module1 calls (operator new and delete, malloc, wcscpy_s,
// _time64, _atexit_m) and for WideCharToMultiByte, doing the work through .NET.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// What the C runtime stand-in holds: the blocks new handed out and not yet deleted, and the
/// functions to run at process exit.
/// </summary>
internal static class CRuntimeStub
{
	internal static readonly HashSet<nint> Live = new HashSet<nint>();
	internal static readonly List<Action> ExitFunctions = new List<Action>();

	static CRuntimeStub()
	{
		AppDomain.CurrentDomain.ProcessExit += (sender, e) => RunExitFunctions();
	}

	/// <summary>
	/// Runs the registered functions, last registered first, as the process does at exit.
	/// </summary>
	internal static void RunExitFunctions()
	{
		for (int i = ExitFunctions.Count - 1; i >= 0; i--)
		{
			Action function = ExitFunctions[i];
			ExitFunctions.RemoveAt(i);
			function();
		}
	}
}

internal partial class Module1
{
	internal unsafe static void* @new(ulong size)
	{
		void* block = NativeMemory.Alloc((nuint)size);
		CRuntimeStub.Live.Add((nint)block);
		return block;
	}

	internal unsafe static void delete(void* block)
	{
		CRuntimeStub.Live.Remove((nint)block);
		NativeMemory.Free(block);
	}

	internal unsafe static void delete(long block) => delete((void*)block);

	/// <summary>
	/// The form the proxy allocators call when construction fails: frees the raw block.
	/// </summary>
	internal unsafe static void delete(void* block, void* place)
	{
		delete(block);
	}

	internal unsafe static void* malloc(ulong size)
	{
		return NativeMemory.Alloc((nuint)size);
	}

	/// <summary>
	/// Copies the string with its terminator; a string that does not fit leaves an empty
	/// destination and returns ERANGE (34).
	/// </summary>
	internal unsafe static int wcscpy_s(char* dest, ulong size, char* source)
	{
		ReadOnlySpan<char> text = MemoryMarshal.CreateReadOnlySpanFromNullTerminated(source);
		if ((ulong)text.Length >= size)
		{
			*dest = '\0';
			return 34;
		}
		text.CopyTo(new Span<char>(dest, text.Length));
		dest[text.Length] = '\0';
		return 0;
	}

	internal unsafe static long _time64(long* time)
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		if (time != null)
		{
			*time = now;
		}
		return now;
	}

	internal static int _atexit_m(Action function)
	{
		CRuntimeStub.ExitFunctions.Add(function);
		return 0;
	}

	/// <summary>
	/// UTF-8 only. A count of -1 takes the string up to and with its terminator; an output size
	/// of 0 asks for the bytes needed; an output too small returns 0.
	/// </summary>
	internal unsafe static int WideCharToMultiByte(uint codePage, uint flags, char* wide, int wideCount, sbyte* multiByte, int multiByteCount, sbyte* defaultChar, int* usedDefaultChar)
	{
		ReadOnlySpan<char> text = wideCount == -1 ? new ReadOnlySpan<char>(wide, MemoryMarshal.CreateReadOnlySpanFromNullTerminated(wide).Length + 1) : new ReadOnlySpan<char>(wide, wideCount);
		int needed = Encoding.UTF8.GetByteCount(text);
		if (multiByteCount == 0)
		{
			return needed;
		}
		if (multiByteCount < needed)
		{
			return 0;
		}
		return Encoding.UTF8.GetBytes(text, new Span<byte>(multiByte, multiByteCount));
	}
}
