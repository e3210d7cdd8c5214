/*
 * Unit tests call Module1's dialog message handlers and MFC helpers with pointers to uninitialised
 * local structs, whose addresses serve only as identities, and check what MfcStub and Win32Stub
 * record: the last MFC call with its object and argument, the cursor set, message boxes, sent
 * messages and closed handles. Handlers are run down both branches, the one they handle themselves
 * and the one passed to the base, and the message map getters are checked for distinct, stable,
 * non-null addresses.
 */
using System;
using System.Linq;
using NativeTypes;

public unsafe class DialogTests
{
	/// <summary>
	/// The last (call name, object address, argument) tuple that MfcStub recorded; it throws if
	/// nothing was recorded.
	/// </summary>
	private static (string, nint, ulong) LastCall => MfcStub.Calls[^1];

	[Fact]
	public void SetCursorHandlersShowTheArrowOverTheClientAreaOnly()
	{
		CDialog dialog;
		// One address is cast to every dialog type, since the handlers only pass it on and never
		// read the struct.
		nint d = (nint)(&dialog);
		// Each handler gets hit-test code h and message 512, WM_MOUSEMOVE.
		Func<uint, int>[] handlers =
		{
			h => Module1.OnBrightnessDlgSetCursor((CBrightnessDlg*)d, null, h, 512),
			h => Module1.OnCommuncationSetCursor((CCommuncation*)d, null, h, 512),
			h => Module1.OnDpiSetCursor((CDPI*)d, null, h, 512),
			h => Module1.OnPowerDlgSetCursor((CPowerDlg*)d, null, h, 512),
			h => Module1.OnScreenRotSetCursor((CScreenRot*)d, null, h, 512),
			h => Module1.OnTouchScreenSetCursor((CTouchScren*)d, null, h, 512),
			h => Module1.HandleVolDlgHitTest((CVolDlg*)d, null, h, 512),
		};
		foreach (Func<uint, int> handler in handlers)
		{
			// Cursor and call log are reset per handler, so one handler's leftovers cannot satisfy
			// the next handler's checks.
			Win32Stub.Cursor = null;
			MfcStub.Calls.Clear();
			// Hit-test 2 (HTCAPTION) goes to Default with the dialog and returns 0 without setting
			// a cursor; hit-test 1 (HTCLIENT) sets IDC_ARROW, 32512, and returns 1.
			Assert.Equal(0, handler(2));
			Assert.Equal(("Default", d, 0UL), LastCall);
			Assert.True(Win32Stub.Cursor == null);
			Assert.Equal(1, handler(1));
			Assert.Equal(32512L, (long)Win32Stub.Cursor);
		}
	}

	[Fact]
	public void TranslucentButtonShowsTheHandOnlyWhenEnabled()
	{
		CTranslucentButton button;
		CWnd window;
		Win32Stub.Cursor = null;
		// The window is not yet in MfcStub.Enabled, so even hit-test 1 falls through to Default on
		// the button.
		Assert.Equal(0, Module1.HandleTranslucentButtonHitTest(&button, &window, 1, 512));
		Assert.Equal(("Default", (nint)(&button), 0UL), LastCall);
		// Enabled is looked up by the window argument, not by the button.
		MfcStub.Enabled.Add((nint)(&window));
		Assert.Equal(0, Module1.HandleTranslucentButtonHitTest(&button, &window, 2, 512));
		Assert.True(Win32Stub.Cursor == null);
		Assert.Equal(1, Module1.HandleTranslucentButtonHitTest(&button, &window, 1, 512));
		// 32649 is IDC_HAND, set only when the window is enabled and the hit-test is 1.
		Assert.Equal(32649L, (long)Win32Stub.Cursor);
	}

	[Fact]
	public void KBLightNotificationRepaintsOtherMessagesGoToTheBase()
	{
		CKBLight dialog;
		long result;
		// Message 1579 is handled here with a repaint and returns 1; 1580 goes to the base
		// OnWndMsg with the message id as its argument and returns 0.
		Assert.Equal(1, Module1.OnKBLightMessage(&dialog, 1579, 0, 0, &result));
		Assert.Equal(("UpdateWindow", (nint)(&dialog), 0UL), LastCall);
		Assert.Equal(0, Module1.OnKBLightMessage(&dialog, 1580, 0, 0, &result));
		Assert.Equal(("OnWndMsg", (nint)(&dialog), 1580UL), LastCall);
	}

	[Fact]
	public void MonitorDlgNotificationRepaints()
	{
		CMonitorDlg dialog;
		long result;
		// For the monitor dialog, message 1543 triggers the repaint.
		Assert.Equal(1, Module1.OnMonitorDlgMessage(&dialog, 1543, 0, 0, &result));
		Assert.Equal(("UpdateWindow", (nint)(&dialog), 0UL), LastCall);
	}

	/// <summary>
	/// The getters are called with null because they return one static map per class and never read
	/// the object.
	/// </summary>
	private static nint[] MessageMaps() => new[]
	{
		(nint)Module1.GetBrightnessL2MessageMap(null), (nint)Module1.GetCcamDlgMessageMap(null), (nint)Module1.GetCommuncationMessageMap(null),
		(nint)Module1.GetStdFanCustomMessageMap(null), (nint)Module1.GetDpiMessageMap(null), (nint)Module1.GetFanCustomMessageMap(null),
		(nint)Module1.GetKBLightMessageMap(null), (nint)Module1.GetMainFrameMessageMap(null), (nint)Module1.GetMemOcMessageMap(null),
		(nint)Module1.GetMonitorDlgMessageMap(null), (nint)Module1.GetMouseSpeedMessageMap(null), (nint)Module1.GetSliderMessageMap(null),
		(nint)Module1.GetOddHddMessageMap(null), (nint)Module1.GetPowerAutoMessageMap(null), (nint)Module1.GetPowerDlgMessageMap(null),
		(nint)Module1.GetScreenRotMessageMap(null), (nint)Module1.GetSmartChargeMessageMap(null), (nint)Module1.GetSmartColorMessageMap(null),
		(nint)Module1.GetSmartFanMessageMap(null), (nint)Module1.GetSmartTurboMessageMap(null), (nint)Module1.GetStdBriMessageMap(null),
		(nint)Module1.GetStdSmartColorMessageMap(null), (nint)Module1.GetStdVolMessageMap(null), (nint)Module1.GetTouchScreenMessageMap(null),
		(nint)Module1.GetTransMessageMap(null), (nint)Module1.GetUltraBoostMessageMap(null), (nint)Module1.GetStandardDialogMessageMap(null),
		(nint)Module1.GetTranslucentButtonMessageMap(null), (nint)Module1.GetTranslucentDialogMessageMap(null),
		(nint)Module1.GetTranslucentLabelMessageMap(null), (nint)Module1.GetTranslucentWndMessageMap(null),
	};

	[Fact]
	public void MessageMapsAreDistinctAndStable()
	{
		nint[] maps = MessageMaps();
		// A second round must give the same addresses, all 31 distinct and none zero.
		Assert.Equal(maps, MessageMaps());
		Assert.Equal(31, maps.Distinct().Count());
		Assert.DoesNotContain(0, maps);
	}

	[Fact]
	public void DialogIsCreatedFromTheTemplateIdWithItsParent()
	{
		CDialog dialog;
		CWnd parent;
		// Template id 0x10065 reaches Create as 0x65, so only its low 16 bits are passed on.
		Assert.Equal(1, Module1.CreateDialogFromTemplate(&dialog, 0x10065u, &parent));
		Assert.Equal(("Create", (nint)(&dialog), 0x65UL), LastCall);
		Assert.Equal((nint)(&parent), MfcStub.Parents[(nint)(&dialog)]);
	}

	[Fact]
	public void MessageBoxIsShownAndAnswered()
	{
		fixed (char* text = "Saved.", caption = "Fan")
		{
			// Style 4 is MB_YESNO and the stub answers 6, IDYES, which ShowMessageBox returns
			// unchanged.
			Assert.Equal(6, Module1.ShowMessageBox(null, text, caption, 4));
		}
		Assert.Equal(("Saved.", "Fan", 4u), MfcStub.MessageBoxes[^1]);
	}

	[Fact]
	public void SendMessageReachesTheWindow()
	{
		HWND__ window;
		// The window, message, wParam and lParam reach Win32Stub unchanged, and the stub's 0 comes
		// back as the result.
		Assert.Equal(0L, Module1.SendMessage(&window, 0x10, 1, 2));
		Assert.Equal(((nint)(&window), 0x10u, 1UL, 2L), Win32Stub.Sent[^1]);
	}

	[Fact]
	public void ExitInstanceClosesTheMutexWhenThereIsOne()
	{
		CGBSMV2App app;
		Win32Stub.Closed.Clear();
		Module1.g_hMutex = (void*)0x44;
		// With a mutex set, the base ExitInstance runs with the app, its 0 is returned, and handle
		// 0x44 is closed.
		Assert.Equal(0, Module1.ExitInstanceAndCloseMutex(&app));
		Assert.Equal(("ExitInstance", (nint)(&app), 0UL), LastCall);
		Module1.g_hMutex = null;
		// With no mutex, nothing is closed, so Closed still holds only 0x44.
		Module1.ExitInstanceAndCloseMutex(&app);
		Assert.Equal(new nint[] { 0x44 }, Win32Stub.Closed);
	}
}
