/*
 * Provides small native helpers for an MFC and GDI+ program, grouped by job. Memory helpers build
 * two-way links: a new 8-byte container stores its owner's address, and the owner's first word
 * gets the container's address. Node and holder helpers free memory through delete. GDI+ wrappers
 * keep their native handle in their first 8 bytes, and the release helpers pass that handle to the
 * matching Gdip delete call. Window helpers return fixed message maps and runtime classes, forward
 * messages to default handling, or set a cursor on hit tests. Other helpers register two exit
 * callbacks and answer audio device notifications with 0.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using ATL;
using Gdiplus;
using StandardLibrary;

internal partial class Module1
{
	internal unsafe static ControlBlockRef* AllocateControlBlock(ControlBlockRef* block, AllocatorTag* allocator)
	{
		void* memory = @new(8UL);
		_Aux_cont* container;
		_Aux_cont* pending = (_Aux_cont*)memory;
		// This stays false only if the try body throws, so the finally frees the new memory on
		// that path and on no other.
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				*(long*)memory = (long)block;
				container = (_Aux_cont*)memory;
			}
			else
			{
				container = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(pending, memory);
			}
		}
		*(long*)block = (long)container;
		return block;
	}

	/// <summary>
	/// Frees the node with a single delete; the value of count does not affect what is freed.
	/// </summary>
	internal unsafe static void ReleaseNode(NodeDeallocator* deallocator, NodeListContainer._Node* node, ulong count)
	{
		delete(node);
	}

	/// <summary>
	/// Copies the 8-byte pointer stored at value into target. A null target makes the call do
	/// nothing.
	/// </summary>
	internal unsafe static void AssignNodeLink(NodeLinkAssigner* assigner, NodeListContainer._Node** target, NodeListContainer._Node** value)
	{
		if (target != null)
		{
			*(long*)target = *(long*)value;
		}
	}

	/// <summary>
	/// Stores _time64's current seconds-since-epoch count in time's first 8 bytes and returns the
	/// same pointer.
	/// </summary>
	internal unsafe static CTime* SetToCurrentTime(CTime* time)
	{
		*(long*)time = _time64(null);
		return time;
	}

	/// <summary>
	/// This method, GetDynamicClass and GetDialogRuntimeClass all return the same dialog-ex runtime
	/// class.
	/// </summary>
	internal unsafe static CRuntimeClass* GetRuntimeClass()
	{
		return GetDialogExRuntimeClass();
	}

	/// <summary>
	/// Returns the class's fixed message map. The dialog argument is not read, so every pointer,
	/// null included, gives the same map.
	/// </summary>
	internal unsafe static AFX_MSGMAP* GetUltraBoostMessageMap(CUltraBoost* dialog)
	{
		return GetUltraBoostThisMessageMap();
	}

	/// <summary>
	/// Always returns null, whatever dialog is passed.
	/// </summary>
	internal unsafe static CStandardDialog* GetUltraBoostBaseDialog(CUltraBoost* dialog)
	{
		return null;
	}

	/// <summary>
	/// Passes the message and all its parameters unchanged to the generic window handler and
	/// returns its result.
	/// </summary>
	internal unsafe static int OnUltraBoostMessage(CUltraBoost* dialog, uint message, ulong wParam, long lParam, long* result)
	{
		return CallWndOnWndMsg((CWnd*)dialog, message, wParam, lParam, result);
	}

	internal unsafe static CRuntimeClass* GetDynamicClass()
	{
		return GetDialogExRuntimeClass();
	}

	/// <summary>
	/// Takes over the cursor only when hitTest is 1: it sets the predefined system cursor with ID
	/// 32512 and returns 1. Any other code returns the default handler's result.
	/// </summary>
	internal unsafe static int HandleVolDlgHitTest(CVolDlg* dialog, CWnd* window, uint hitTest, uint message)
	{
		if (hitTest == 1)
		{
			AfxGetModuleState();
			SetCursor(LoadCursorW(0L, 32512L));
			return 1;
		}
		return (int)CallWndDefault((CWnd*)dialog);
	}

	/// <summary>
	/// These four device callbacks do nothing and each returns 0.
	/// </summary>
	internal unsafe static int OnDeviceAdded(CMMNotificationClient* client, char* deviceId)
	{
		return 0;
	}

	internal unsafe static int OnDeviceRemoved(CMMNotificationClient* client, char* deviceId)
	{
		return 0;
	}

	internal unsafe static int OnDeviceStateChanged(CMMNotificationClient* client, char* deviceId, uint newState)
	{
		return 0;
	}

	internal unsafe static int OnPropertyValueChanged(CMMNotificationClient* client, char* deviceId, _tagpropertykey key)
	{
		return 0;
	}

	/// <summary>
	/// Registers ForgetMutexAtExit with _atexit_m so that it runs at exit. The next method
	/// registers ReleaseAudioAtExit the same way.
	/// </summary>
	internal unsafe static void RegisterFirstExitHandler()
	{
		_atexit_m(ForgetMutexAtExit);
	}

	internal unsafe static void RegisterSecondExitHandler()
	{
		_atexit_m(ReleaseAudioAtExit);
	}

	internal unsafe static CRuntimeClass* GetDialogRuntimeClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetStandardDialogMessageMap(CStandardDialog* dialog)
	{
		return GetStandardDialogThisMessageMap();
	}

	/// <summary>
	/// The reset and close handlers for the standard dialog, here and just below, have empty
	/// bodies.
	/// </summary>
	internal unsafe static void OnStandardDialogReset(CStandardDialog* dialog)
	{
	}

	internal unsafe static void OnStandardDialogClosed(CStandardDialog* dialog)
	{
	}

	/// <summary>
	/// Ignores show and status and passes handling to the default window procedure.
	/// </summary>
	internal unsafe static void OnShowStandardDialog(CStandardDialog* dialog, int show, uint status)
	{
		CallWndDefault((CWnd*)dialog);
	}

	internal unsafe static void OnStandardDialogUpdate(CStandardDialog* dialog)
	{
		CallWndUpdateWindow((CWnd*)dialog);
	}

	/// <summary>
	/// Deletes the GDI+ font handle held in the wrapper's first 8 bytes. Bit 0 of flags then
	/// decides whether GdipFree also releases the wrapper: flags 1 does both, while flags 0 or 2
	/// deletes only the handle.
	/// </summary>
	internal unsafe static void* ReleaseFont(Font* font, uint flags)
	{
		GdipDeleteFont(*(long*)font);
		if ((flags & 1) != 0)
		{
			GdipFree(font);
		}
		return font;
	}

	internal unsafe static AFX_MSGMAP* GetTranslucentButtonMessageMap(CTranslucentButton* button)
	{
		return GetTranslucentButtonThisMessageMap();
	}

	internal unsafe static void ResetTranslucentButton(CTranslucentButton* button)
	{
		CallWndTeardown((CWnd*)button);
	}

	/// <summary>
	/// Works like the volume dialog's hit test, with two differences: the window must also be
	/// enabled, and the cursor ID is 32649. A disabled window gets the default result.
	/// </summary>
	internal unsafe static int HandleTranslucentButtonHitTest(CTranslucentButton* button, CWnd* window, uint hitTest, uint message)
	{
		if (hitTest == 1 && CallWndIsWindowEnabled(window) != 0)
		{
			AfxGetModuleState();
			SetCursor(LoadCursorW(0L, 32649L));
			return 1;
		}
		return (int)CallWndDefault((CWnd*)button);
	}

	internal unsafe static void ReleaseImageNode(ImageNodeAllocator* allocator, Image** node, ulong count)
	{
		delete(node);
	}

	/// <summary>
	/// Packs an opaque ARGB value. OR with -256 sets every bit above red, so alpha ends up 0xFF
	/// after the two shifts. For red 0x12, green 0x34 and blue 0x56, the steps give 0xFFFFFF12,
	/// then 0xFFFF1234, then 0xFF123456.
	/// </summary>
	internal unsafe static Color* MakeArgbColor(Color* color, byte red, byte green, byte blue)
	{
		*(int*)color = ((red | -256) << 8 | green) << 8 | blue;
		return color;
	}

	internal unsafe static void FreeGdiplusMemory(void* memory)
	{
		GdipFree(memory);
	}

	/// <summary>
	/// Deletes only the native handle stored at offset 0; the wrapper itself is not freed here, and
	/// the same holds for the string-format and graphics helpers.
	/// </summary>
	internal unsafe static void ReleaseFontFamily(FontFamily* family)
	{
		GdipDeleteFontFamily(*(long*)family);
	}

	internal unsafe static void ReleaseStringFormat(StringFormat* format)
	{
		GdipDeleteStringFormat(*(long*)format);
	}

	/// <summary>
	/// Frees the block whose address is stored in the holder, not the holder itself.
	/// </summary>
	internal unsafe static void ReleaseHeapBlock(HeapHolder* holder)
	{
		delete(*(long*)holder);
	}

	internal unsafe static AFX_MSGMAP* GetTranslucentDialogMessageMap(CTranslucentDialog* dialog)
	{
		return GetTranslucentDialogThisMessageMap();
	}

	/// <summary>
	/// Returns 1 without drawing anything on dc.
	/// </summary>
	internal unsafe static int EraseTranslucentBackground(CTranslucentDialog* dialog, CDC* dc)
	{
		return 1;
	}

	internal unsafe static void OnTranslucentDialogClosed(CTranslucentDialog* dialog)
	{
	}

	/// <summary>
	/// Frees whatever the holder's first word points to, for example the container linked in by
	/// AllocateNodeHolder.
	/// </summary>
	internal unsafe static void ReleaseNodeHolder(NodeHolder* holder)
	{
		delete(*(long*)holder);
	}

	/// <summary>
	/// Builds the same two-way link as AllocateControlBlock, here for a node holder. A null
	/// allocation leaves the holder's first word at 0.
	/// </summary>
	internal unsafe static NodeHolder* AllocateNodeHolder(NodeHolder* holder, NodeHolderAllocator* allocator)
	{
		void* memory = @new(8UL);
		_Aux_cont* container;
		_Aux_cont* pending = (_Aux_cont*)memory;
		bool constructed = false;
		try
		{
			if (memory != null)
			{
				*(long*)memory = (long)holder;
				container = (_Aux_cont*)memory;
			}
			else
			{
				container = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(pending, memory);
			}
		}
		*(long*)holder = (long)container;
		return holder;
	}

	internal unsafe static void ReleaseListNode(ListNodeDeallocator* deallocator, ListNodeBase._Node* node, ulong count)
	{
		delete(node);
	}

	/// <summary>
	/// Copies the pointer stored at value into target, and does nothing when target is null.
	/// </summary>
	internal unsafe static void AssignListNodeLink(ListNodeLinker* linker, ListNodeBase._Node** target, ListNodeBase._Node** value)
	{
		if (target != null)
		{
			*(long*)target = *(long*)value;
		}
	}

	internal unsafe static void ReleaseGraphics(Graphics* graphics)
	{
		GdipDeleteGraphics(*(long*)graphics);
	}

	internal unsafe static AFX_MSGMAP* GetTranslucentLabelMessageMap(CTranslucentLabel* label)
	{
		return GetTranslucentLabelThisMessageMap();
	}

	internal unsafe static void ResetTranslucentLabel(CTranslucentLabel* label)
	{
		CallWndTeardown((CWnd*)label);
	}

	/// <summary>
	/// Unlike the dialog getters, this returns the static-control runtime class.
	/// </summary>
	internal unsafe static CRuntimeClass* GetLabelRuntimeClass()
	{
		return GetStaticRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetTranslucentWndMessageMap(CTranslucentWnd* window)
	{
		return GetTranslucentWndThisMessageMap();
	}

	/// <summary>
	/// Reads the module handle from the pad's first 8 bytes and calls FreeLibrary only when the
	/// handle is nonzero. The slot is then set to 0 either way, so a second call frees nothing.
	/// </summary>
	internal unsafe static void UnloadLibrary(CElanSmartPad1* pad)
	{
		ulong module = (ulong)(*(long*)pad);
		if (module != 0UL)
		{
			FreeLibrary(module);
		}
		*(long*)pad = 0L;
	}
}
