// Stands in for the GDI+ flat API calls Module1 makes (deleting native objects, freeing memory).
// No GDI+ is here: the stand-in keeps the handles deleted and the wrappers freed.
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// What the GDI+ stand-in holds: the native handles deleted and the blocks freed, in order.
/// </summary>
internal static class GdiplusStub
{
	internal static readonly List<(string Kind, long Handle)> Deleted = new List<(string, long)>();
	internal static readonly List<nint> Freed = new List<nint>();
}

internal partial class Module1
{
	internal static int GdipDeleteFont(long font)
	{
		GdiplusStub.Deleted.Add(("Font", font));
		return 0;
	}

	internal static int GdipDeleteFontFamily(long family)
	{
		GdiplusStub.Deleted.Add(("FontFamily", family));
		return 0;
	}

	internal static int GdipDeleteStringFormat(long format)
	{
		GdiplusStub.Deleted.Add(("StringFormat", format));
		return 0;
	}

	internal static int GdipDeleteGraphics(long graphics)
	{
		GdiplusStub.Deleted.Add(("Graphics", graphics));
		return 0;
	}

	/// <summary>
	/// Frees a block from the native heap (GDI+ wrappers are allocated there).
	/// </summary>
	internal unsafe static void GdipFree(void* memory)
	{
		GdiplusStub.Freed.Add((nint)memory);
		NativeMemory.Free(memory);
	}
}
