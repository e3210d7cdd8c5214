/*
 * Glue code for an MFC application's settings dialogs, exposed as static members of a partial
 * class. Most members hand each dialog the shared dialog runtime class and its own message map, or
 * route window messages and WM_SETCURSOR to default processing after handling one or two cases.
 * Thin Win32 wrappers cover file copying, directories, VARIANTs, UTF-8 conversion, mouse speed,
 * audio volume and a simulated Ctrl+Alt+arrow keystroke. MapDIMtoPos and MapDimTime convert
 * between a timeout value and a slider position. ConfigureCyHidDevice uses CyUSB to send one
 * feature report to the first matching HID device it finds.
 */
using System;
using CyUSB;
using NativeTypes;

internal partial class Module1
{
	internal unsafe static CRuntimeClass* GetBottomDlgClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static void DoBottomDlgDataExchange(CBottomDlg* dialog, CDataExchange* pDX)
	{
	}

	/// <summary>
	/// Returns null rather than a base dialog, so any caller has to handle a null result; the other
	/// Get...BaseDialog members below behave the same way.
	/// </summary>
	internal unsafe static CStandardDialog* GetBottomDlgBaseDialog(CBottomDlg* dialog)
	{
		return null;
	}

	internal unsafe static int CreateDialogFromTemplate(CDialog* dialog, uint nIDTemplate, CWnd* pParentWnd)
	{
		// Casting to ushort keeps only the low 16 bits before widening, in the same way as a
		// MAKEINTRESOURCE identifier; for example, 0x10001 becomes 1 and selects template 1.
		return CreateDialogFromTemplate(dialog, (ulong)(ushort)nIDTemplate, pParentWnd);
	}

	internal unsafe static void DumpCObject(CObject* obj, CDumpContext* dc)
	{
	}

	internal unsafe static void AssertValidCObject(CObject* obj)
	{
	}

	internal unsafe static void SerializeCObject(CObject* obj, CArchive* ar)
	{
	}

	internal unsafe static void DoCWndDataExchange(CWnd* window, CDataExchange* pDX)
	{
	}

	/// <summary>
	/// Releases blocks obtained from AllocateObject. Memory from the two should stay paired and not
	/// be mixed with malloc and free.
	/// </summary>
	internal unsafe static void DeleteMemory(void* p)
	{
		delete(p);
	}

	internal unsafe static CRuntimeClass* GetBrightnessDlgClass()
	{
		return GetDialogExRuntimeClass();
	}

	/// <summary>
	/// Handles WM_SETCURSOR for the brightness dialog. The same body is repeated for the
	/// communication, DPI, power, screen-rotation and touch-screen dialogs.
	/// </summary>
	internal unsafe static int OnBrightnessDlgSetCursor(CBrightnessDlg* dialog, CWnd* pWnd, uint nHitTest, uint message)
	{
		// A hit-test code of 1 is HTCLIENT, meaning the pointer is over the client area.
		if (nHitTest == 1)
		{
			AfxGetModuleState();
			// Resource 32512 is the standard IDC_ARROW cursor. Returning 1 tells Windows that the
			// cursor is already set, so default processing does not replace it.
			SetCursor(LoadCursorW(null, (char*)32512));
			return 1;
		}
		// For every other hit test, such as borders or the caption, default window processing
		// chooses the cursor.
		return (int)CallWndDefault((CWnd*)dialog);
	}

	internal unsafe static CRuntimeClass* GetBrightnessL2Class()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetBrightnessL2MessageMap(CBrightnessL2* dialog)
	{
		return GetBrightnessL2ThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetBrightnessL2BaseDialog(CBrightnessL2* dialog)
	{
		return null;
	}

	internal unsafe static CRuntimeClass* GetCcamDlgClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static CStandardDialog* GetCcamDlgBaseDialog(CCAMDLG* dialog)
	{
		return null;
	}

	internal unsafe static AFX_MSGMAP* GetCcamDlgMessageMap(CCAMDLG* dialog)
	{
		return GetCcamDlgThisMessageMap();
	}

	internal unsafe static CRuntimeClass* GetCommuncationClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetCommuncationMessageMap(CCommuncation* dialog)
	{
		return GetCommuncationThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetCommuncationBaseDialog(CCommuncation* dialog)
	{
		return null;
	}

	internal unsafe static int OnCommuncationSetCursor(CCommuncation* dialog, CWnd* pWnd, uint nHitTest, uint message)
	{
		if (nHitTest == 1)
		{
			AfxGetModuleState();
			SetCursor(LoadCursorW(null, (char*)32512));
			return 1;
		}
		return (int)CallWndDefault((CWnd*)dialog);
	}

	internal unsafe static AFX_MSGMAP* GetStdFanCustomMessageMap(CstdFanCustom* dialog)
	{
		return GetStdFanCustomThisMessageMap();
	}

	/// <summary>
	/// Sends the message synchronously and returns whatever the target window procedure returns.
	/// </summary>
	internal unsafe static long SendMessage(HWND__* hWnd, uint Msg, ulong wParam, long lParam)
	{
		return SendMessageW(hWnd, Msg, wParam, lParam);
	}

	internal unsafe static CRuntimeClass* GetStdFanCustomClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal static void RescanHardware()
	{
		ScanForHardwareChanges();
	}

	internal unsafe static int GetVolume(uint* puiVol)
	{
		return GetVol(puiVol);
	}

	internal static int SetVolume(uint uiVol)
	{
		return SetVol(uiVol);
	}

	internal unsafe static int ReinitAudioVolume()
	{
		// Tears down the existing audio-volume state before initialising it again, so that
		// notifications go to the current g_pNotifyWnd and the earlier setup is not left in place.
		DeInitAudioVolume();
		return InitAudioVolume(g_pNotifyWnd);
	}

	internal unsafe static int CheckAudioJackPlugIn(int* IsAudioJackPlugIn)
	{
		return Module1.IsAudioJackPlugIn(IsAudioJackPlugIn);
	}

	/// <summary>
	/// Sends Ctrl+Alt plus one arrow key as a single chord and holds it for 500 ms before releasing
	/// it. An angle outside 0–3 sends only Ctrl+Alt.
	/// </summary>
	internal static void SimulateScreenRotation(byte ucScreenAngle)
	{
		// Virtual keys 17 and 18 are Ctrl and Alt. MapVirtualKeyW with map type 0 turns each
		// virtual key into the hardware scan code that keybd_event expects.
		keybd_event(17, (byte)MapVirtualKeyW(17u, 0u), 0u, 0uL);
		keybd_event(18, (byte)MapVirtualKeyW(18u, 0u), 0u, 0uL);
		// Angle 0 presses Up (38), 1 presses Left (37), 2 presses Down (40) and 3 presses Right
		// (39).
		switch (ucScreenAngle)
		{
		case 0:
			keybd_event(38, (byte)MapVirtualKeyW(38u, 0u), 0u, 0uL);
			break;
		case 1:
			keybd_event(37, (byte)MapVirtualKeyW(37u, 0u), 0u, 0uL);
			break;
		case 2:
			keybd_event(40, (byte)MapVirtualKeyW(40u, 0u), 0u, 0uL);
			break;
		case 3:
			keybd_event(39, (byte)MapVirtualKeyW(39u, 0u), 0u, 0uL);
			break;
		}
		// The keys stay down for 500 ms, so the whole chord is held at once before any key is
		// released.
		Sleep(500u);
		// Flag 2 is KEYEVENTF_KEYUP. The releases follow the same order as the presses and mirror
		// the angle switch, so no key is left held down.
		keybd_event(17, (byte)MapVirtualKeyW(17u, 0u), 2u, 0uL);
		keybd_event(18, (byte)MapVirtualKeyW(18u, 0u), 2u, 0uL);
		switch (ucScreenAngle)
		{
		case 0:
			keybd_event(38, (byte)MapVirtualKeyW(38u, 0u), 2u, 0uL);
			break;
		case 1:
			keybd_event(37, (byte)MapVirtualKeyW(37u, 0u), 2u, 0uL);
			break;
		case 2:
			keybd_event(40, (byte)MapVirtualKeyW(40u, 0u), 2u, 0uL);
			break;
		case 3:
			keybd_event(39, (byte)MapVirtualKeyW(39u, 0u), 2u, 0uL);
			break;
		}
	}

	internal unsafe static int GetMouseSpeed(uint* speed)
	{
		// Action 112 is SPI_GETMOUSESPEED, which writes the current pointer speed into *speed. The
		// result is normalised to 1 on success and 0 on failure.
		if (SystemParametersInfoW(112u, 0u, (void*)speed, 0u) != 0)
		{
			return 1;
		}
		return 0;
	}

	internal unsafe static int CopyWideString(WideCharBuffer* _Dest, char* _Source)
	{
		// The destination is treated as a buffer of 255 wide characters, terminator included.
		// wcscpy_s returns 0 on success and a nonzero error code otherwise.
		return wcscpy_s((char*)_Dest, 255uL, _Source);
	}

	internal unsafe static int CopyFile(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists)
	{
		return CopyFileW(lpExistingFileName, lpNewFileName, bFailIfExists);
	}

	internal unsafe static int CreateDirectory(char* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
	{
		return CreateDirectoryW(lpPathName, lpSecurityAttributes);
	}

	internal unsafe static void ClearVariant(_variant_t* variant)
	{
		VariantClear((tagVARIANT*)variant);
	}

	/// <summary>
	/// Returns the same pointer it was given, so the call can be used inside an expression right
	/// after initialisation.
	/// </summary>
	internal unsafe static _variant_t* InitVariant(_variant_t* variant)
	{
		VariantInit((tagVARIANT*)variant);
		return variant;
	}

	internal unsafe static CRuntimeClass* GetDpiRuntimeClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static CStandardDialog* GetDpiBaseDialog(CDPI* dialog)
	{
		return null;
	}

	internal unsafe static AFX_MSGMAP* GetDpiMessageMap(CDPI* dialog)
	{
		return GetDpiThisMessageMap();
	}

	internal unsafe static int OnDpiSetCursor(CDPI* dialog, CWnd* pWnd, uint nHitTest, uint message)
	{
		if (nHitTest == 1)
		{
			AfxGetModuleState();
			SetCursor(LoadCursorW(null, (char*)32512));
			return 1;
		}
		return (int)CallWndDefault((CWnd*)dialog);
	}

	/// <summary>
	/// Does not intercept any message for the DPI dialog; every message goes to the base window
	/// handler, and its return value says whether the message was handled.
	/// </summary>
	internal unsafe static int DispatchDpiMessage(CDPI* dialog, uint message, ulong wParam, long lParam, long* pResult)
	{
		return CallWndOnWndMsg((CWnd*)dialog, message, wParam, lParam, pResult);
	}

	internal unsafe static int ShowMessageBox(CWnd* window, char* lpszText, char* lpszCaption, uint nType)
	{
		return CallWndMessageBox(window, lpszText, lpszCaption, nType);
	}

	internal unsafe static CRuntimeClass* GetFanCustomRuntimeClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetFanCustomMessageMap(CFanCustom* dialog)
	{
		return GetFanCustomThisMessageMap();
	}

	internal unsafe static void CallBaseInitInstance(CGBSMV2App* app)
	{
		CallWinAppInitInstance((CWinApp*)app);
	}

	internal unsafe static void CallBaseAboutDlgInit(CAboutDlg* dialog)
	{
		CallDialogBaseInit((CDialog*)dialog);
	}

	internal unsafe static void DoAboutDlgDataExchange(CAboutDlg* dialog, CDataExchange* pDX)
	{
	}

	internal unsafe static int ExitInstanceAndCloseMutex(CGBSMV2App* app)
	{
		// Closes the single-instance mutex handle only when one was created, then returns the base
		// ExitInstance result, which becomes the process exit code.
		if (g_hMutex != null)
		{
			CloseHandle(g_hMutex);
		}
		return CallWinAppExitInstance((CWinApp*)app);
	}

	/// <summary>
	/// Memory allocated here must be released through DeleteMemory.
	/// </summary>
	internal unsafe static void* AllocateObject(ulong nSize)
	{
		return @new(nSize);
	}

	internal unsafe static CRuntimeClass* GetAboutDlgClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetKBLightMessageMap(CKBLight* dialog)
	{
		return GetKBLightThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetKBLightBaseDialog(CKBLight* dialog)
	{
		return null;
	}

	internal unsafe static int OnKBLightMessage(CKBLight* dialog, uint message, ulong wParam, long lParam, long* pResult)
	{
		// Message 1579 is handled here and reported as handled by returning 1. Every other message
		// falls through to normal MFC dispatch.
		if (message == 1579)
		{
			HandleKBLightNotification(dialog);
			return 1;
		}
		return CallWndOnWndMsg((CWnd*)dialog, message, wParam, lParam, pResult);
	}

	internal unsafe static CRuntimeClass* GetKBLightClass()
	{
		return GetFrameWndRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetMainFrameMessageMap(CMainFrame* frame)
	{
		return GetMainFrameThisMessageMap();
	}

	internal unsafe static void ResetMainFrame(CMainFrame* frame)
	{
	}

	internal unsafe static sbyte* ConvertWideToUtf8(char* s)
	{
		// The first pass uses code page 65001 (UTF-8) with a null buffer, which only measures the
		// text. Because the length is -1, the size in bytes includes the terminator; for example,
		// "ab" gives 3.
		int size = WideCharToMultiByte(65001u, 0u, s, -1, null, 0, null, null);
		// The caller owns the returned buffer and must release it with free.
		sbyte* result = (sbyte*)malloc((ulong)size);
		WideCharToMultiByte(65001u, 0u, s, -1, result, size, null, null);
		return result;
	}

	internal unsafe static CRuntimeClass* GetMemOcClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static CStandardDialog* GetMemOcBaseDialog(CMemOC* dialog)
	{
		return null;
	}

	internal unsafe static AFX_MSGMAP* GetMemOcMessageMap(CMemOC* dialog)
	{
		return GetMemOcThisMessageMap();
	}

	internal unsafe static CRuntimeClass* GetMonitorDlgClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetMonitorDlgMessageMap(CMonitorDlg* dialog)
	{
		return GetMonitorDlgThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetMonitorDlgBaseDialog(CMonitorDlg* dialog)
	{
		return null;
	}

	internal unsafe static int OnMonitorDlgMessage(CMonitorDlg* dialog, uint message, ulong wParam, long lParam, long* pResult)
	{
		// Message 1543 is the one custom notification that this dialog handles itself; the rest go
		// to the base handler.
		if (message == 1543)
		{
			HandleMonitorDlgNotification(dialog);
			return 1;
		}
		return CallWndOnWndMsg((CWnd*)dialog, message, wParam, lParam, pResult);
	}

	/// <summary>
	/// This WM_SETCURSOR handler defers to default processing for every hit test, unlike the
	/// dialogs that force the arrow cursor.
	/// </summary>
	internal unsafe static int OnMonitorDlgDefault(CMonitorDlg* dialog, CWnd* pWnd, uint nHitTest, uint message)
	{
		return (int)CallWndDefault((CWnd*)dialog);
	}

	internal unsafe static void OnMonitorDlgDestroy(CMonitorDlg* dialog)
	{
		CallWndOnDestroy((CWnd*)dialog);
	}

	/// <summary>
	/// Every timer ID, whatever nIDEvent is, goes to default processing.
	/// </summary>
	internal unsafe static void OnMonitorDlgTimer(CMonitorDlg* dialog, ulong nIDEvent)
	{
		CallWndDefault((CWnd*)dialog);
	}

	internal unsafe static AFX_MSGMAP* GetMouseSpeedMessageMap(CMouseSpeed* dialog)
	{
		return GetMouseSpeedThisMessageMap();
	}

	/// <summary>
	/// Setting *pResult to 0 gives the control the default result for this notification.
	/// </summary>
	internal unsafe static void OnMouseSpeedNotify(CMouseSpeed* dialog, tagNMHDR* pNMHDR, long* pResult)
	{
		*pResult = 0L;
	}

	internal unsafe static CRuntimeClass* GetMouseSpeedClass()
	{
		return GetSliderCtrlRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetSliderMessageMap(CMySliderControl* slider)
	{
		return GetSliderThisMessageMap();
	}

	/// <summary>
	/// Returning 0 from WM_ERASEBKGND reports that the background was not erased here.
	/// </summary>
	internal unsafe static int OnSliderEraseBackground(CMySliderControl* slider, CDC* pDC)
	{
		return 0;
	}

	internal unsafe static CRuntimeClass* GetSliderClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetOddHddMessageMap(CODDHDD* dialog)
	{
		return GetOddHddThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetOddHddBaseDialog(CODDHDD* dialog)
	{
		return null;
	}

	internal unsafe static int OnOddHddMessage(CODDHDD* dialog, uint message, ulong wParam, long lParam, long* pResult)
	{
		return CallWndOnWndMsg((CWnd*)dialog, message, wParam, lParam, pResult);
	}

	internal unsafe static CRuntimeClass* GetOddHddClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetPowerAutoMessageMap(CPowerAuto* dialog)
	{
		return GetPowerAutoThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetPowerAutoBaseDialog(CPowerAuto* dialog)
	{
		return null;
	}

	internal unsafe static int OnPowerAutoMessage(CPowerAuto* dialog, uint message, ulong wParam, long lParam, long* pResult)
	{
		return CallWndOnWndMsg((CWnd*)dialog, message, wParam, lParam, pResult);
	}

	internal unsafe static CRuntimeClass* GetPowerAutoClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetPowerDlgMessageMap(CPowerDlg* dialog)
	{
		return GetPowerDlgThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetPowerDlgBaseDialog(CPowerDlg* dialog)
	{
		return null;
	}

	internal unsafe static int OnPowerDlgSetCursor(CPowerDlg* dialog, CWnd* pWnd, uint nHitTest, uint message)
	{
		if (nHitTest == 1)
		{
			AfxGetModuleState();
			SetCursor(LoadCursorW(null, (char*)32512));
			return 1;
		}
		return (int)CallWndDefault((CWnd*)dialog);
	}

	internal unsafe static CRuntimeClass* GetPowerDlgClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetScreenRotMessageMap(CScreenRot* dialog)
	{
		return GetScreenRotThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetScreenRotBaseDialog(CScreenRot* dialog)
	{
		return null;
	}

	internal unsafe static int OnScreenRotMessage(CScreenRot* dialog, uint message, ulong wParam, long lParam, long* pResult)
	{
		return CallWndOnWndMsg((CWnd*)dialog, message, wParam, lParam, pResult);
	}

	internal unsafe static int OnScreenRotSetCursor(CScreenRot* dialog, CWnd* pWnd, uint nHitTest, uint message)
	{
		if (nHitTest == 1)
		{
			AfxGetModuleState();
			SetCursor(LoadCursorW(null, (char*)32512));
			return 1;
		}
		return (int)CallWndDefault((CWnd*)dialog);
	}

	internal unsafe static CRuntimeClass* GetScreenRotClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetSmartChargeMessageMap(CSmartChargeDlg* dialog)
	{
		return GetSmartChargeThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetSmartChargeBaseDialog(CSmartChargeDlg* dialog)
	{
		return null;
	}

	internal unsafe static CRuntimeClass* GetSmartChargeClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetSmartColorMessageMap(CSMARTCOLOR* dialog)
	{
		return GetSmartColorThisMessageMap();
	}

	internal unsafe static CRuntimeClass* GetSmartColorClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetSmartFanMessageMap(CSmartFan* dialog)
	{
		return GetSmartFanThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetSmartFanBaseDialog(CSmartFan* dialog)
	{
		return null;
	}

	internal unsafe static int OnSmartFanMessage(CSmartFan* dialog, uint message, ulong wParam, long lParam, long* pResult)
	{
		return CallWndOnWndMsg((CWnd*)dialog, message, wParam, lParam, pResult);
	}

	internal unsafe static CRuntimeClass* GetSmartFanClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static CStandardDialog* GetSmartTurboBaseDialog(CSmartTurboDlg* dialog)
	{
		return null;
	}

	internal unsafe static AFX_MSGMAP* GetSmartTurboMessageMap(CSmartTurboDlg* dialog)
	{
		return GetSmartTurboThisMessageMap();
	}

	internal unsafe static AFX_MSGMAP* GetStdBriMessageMap(CStdBriDlg* dialog)
	{
		return GetStdBriThisMessageMap();
	}

	/// <summary>
	/// Buckets a timeout into a slider position from 0 to 15 by checking ascending upper bounds;
	/// for example, 90 gives 1, 650 gives 5 and 20000 gives 15.
	/// </summary>
	internal unsafe static void MapDIMtoPos(uint TimeOut, int* puPos)
	{
		*puPos = 0;
		// Any value below 60 keeps the position of 0 that was written just above.
		if (TimeOut < 60)
		{
			return;
		}
		// Each branch has an exclusive upper bound, so a value on a boundary, such as 120, falls
		// into the next position (2).
		if (TimeOut < 120)
		{
			*puPos = 1;
		}
		else if (TimeOut < 180)
		{
			*puPos = 2;
		}
		else if (TimeOut < 240)
		{
			*puPos = 3;
		}
		else if (TimeOut < 300)
		{
			*puPos = 0;
		}
		else if (TimeOut < 600)
		{
			*puPos = 4;
		}
		else if (TimeOut < 900)
		{
			*puPos = 5;
		}
		else if (TimeOut < 1200)
		{
			*puPos = 6;
		}
		else if (TimeOut < 1500)
		{
			*puPos = 7;
		}
		else if (TimeOut < 1800)
		{
			*puPos = 8;
		}
		else if (TimeOut < 2700)
		{
			*puPos = 9;
		}
		else if (TimeOut < 3600)
		{
			*puPos = 10;
		}
		else if (TimeOut < 7200)
		{
			*puPos = 11;
		}
		else if (TimeOut < 10800)
		{
			*puPos = 12;
		}
		else if (TimeOut < 14400)
		{
			*puPos = 13;
		}
		else if (TimeOut < 18000)
		{
			*puPos = 14;
		}
		else
		{
			*puPos = 15;
		}
	}

	/// <summary>
	/// Rewrites a slider position in place. For positions 4–15 the result equals that position's
	/// lower bound in MapDIMtoPos divided by 60; for example, position 9 covers 1800 and becomes
	/// 30.
	/// </summary>
	internal unsafe static void MapDimTime(uint* puiIndex)
	{
		// Positions 0–3 and anything above 15 are left unchanged. For 1–3 this still equals the
		// lower bound divided by 60 (60, 120 and 180).
		switch (*puiIndex)
		{
		case 4u:
			*puiIndex = 5u;
			break;
		case 5u:
			*puiIndex = 10u;
			break;
		case 6u:
			*puiIndex = 15u;
			break;
		case 7u:
			*puiIndex = 20u;
			break;
		case 8u:
			*puiIndex = 25u;
			break;
		case 9u:
			*puiIndex = 30u;
			break;
		case 10u:
			*puiIndex = 45u;
			break;
		case 11u:
			*puiIndex = 60u;
			break;
		case 12u:
			*puiIndex = 120u;
			break;
		case 13u:
			*puiIndex = 180u;
			break;
		case 14u:
			*puiIndex = 240u;
			break;
		case 15u:
			*puiIndex = 300u;
			break;
		}
	}

	internal unsafe static void OnStdBriSliderMoved(CStdBriDlg* dialog, tagNMHDR* pNMHDR, long* pResult)
	{
		*pResult = 0L;
	}

	internal unsafe static void OnStdBriSliderReleased(CStdBriDlg* dialog, tagNMHDR* pNMHDR, long* pResult)
	{
		*pResult = 0L;
	}

	internal unsafe static void OnStdBriSliderChanged(CStdBriDlg* dialog, tagNMHDR* pNMHDR, long* pResult)
	{
		*pResult = 0L;
	}

	/// <summary>
	/// Showing and hiding are both left entirely to default processing.
	/// </summary>
	internal unsafe static void OnStdBriShowWindow(CStdBriDlg* dialog, int bShow, uint nStatus)
	{
		CallWndDefault((CWnd*)dialog);
	}

	internal unsafe static CRuntimeClass* GetStdBriClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetStdSmartColorMessageMap(CStdSmartColor* dialog)
	{
		return GetStdSmartColorThisMessageMap();
	}

	internal unsafe static void OnStdSmartColorNotify(CStdSmartColor* dialog, tagNMHDR* pNMHDR, long* pResult)
	{
		*pResult = 0L;
	}

	internal unsafe static AFX_MSGMAP* GetStdVolMessageMap(CStdVolDlg* dialog)
	{
		return GetStdVolThisMessageMap();
	}

	internal unsafe static void OnStdVolNotify(CStdVolDlg* dialog, tagNMHDR* pNMHDR, long* pResult)
	{
		*pResult = 0L;
	}

	internal unsafe static CRuntimeClass* GetTouchScreenClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetTouchScreenMessageMap(CTouchScren* dialog)
	{
		return GetTouchScreenThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetTouchScreenBaseDialog(CTouchScren* dialog)
	{
		return null;
	}

	/// <summary>
	/// Looks for a matching HID device, and if one is found, sends it one feature report and then
	/// reads a feature report back.
	/// </summary>
	internal static void ConfigureCyHidDevice()
	{
		// The default product ID is kept when the first matching entry has product 2819; it is
		// changed only when an entry with 2561 is found first.
		int productId = 2819;
		USBDeviceList deviceList = new USBDeviceList(4);
		bool found = false;
		// Entries are scanned in list order and the loop stops at the first one that matches
		// either product ID, so the earlier device wins when both are present.
		for (ushort index = 0; index < deviceList.Count; index++)
		{
			if (deviceList[index].VendorID == 8327 && deviceList[index].ProductID == 2819)
			{
				found = true;
				break;
			}
			if (deviceList[index].VendorID == 8327 && deviceList[index].ProductID == 2561)
			{
				productId = 2561;
				found = true;
				break;
			}
		}
		if (found)
		{
			// Looks the device up again by vendor and product ID and casts the result to
			// CyHidDevice.
			CyHidDevice hidDevice = (CyHidDevice)deviceList[8327, productId];
			// Byte 0 of the feature buffer holds the report ID and byte 1 holds the value 35.
			// Nothing else in the buffer is set here.
			hidDevice.Features.DataBuf[0] = hidDevice.Features.ID;
			hidDevice.Features.DataBuf[1] = 35;
			// The feature report is sent first and then read back with the same report ID.
			hidDevice.SetFeature(hidDevice.Features.ID);
			hidDevice.GetFeature(hidDevice.Features.ID);
		}
		if (deviceList != null)
		{
			// Disposing the list releases the device handles it opened, whether or not a device
			// was found.
			deviceList.Dispose();
		}
	}

	internal unsafe static int OnTouchScreenSetCursor(CTouchScren* dialog, CWnd* pWnd, uint nHitTest, uint message)
	{
		if (nHitTest == 1)
		{
			AfxGetModuleState();
			SetCursor(LoadCursorW(null, (char*)32512));
			return 1;
		}
		return (int)CallWndDefault((CWnd*)dialog);
	}

	internal unsafe static int OnTouchScreenMessage(CTouchScren* dialog, uint message, ulong wParam, long lParam, long* pResult)
	{
		return CallWndOnWndMsg((CWnd*)dialog, message, wParam, lParam, pResult);
	}

	internal unsafe static CRuntimeClass* GetTouchScreenDialogClass()
	{
		return GetDialogExRuntimeClass();
	}

	internal unsafe static AFX_MSGMAP* GetTransMessageMap(CTransDlg* dialog)
	{
		return GetTransThisMessageMap();
	}

	internal unsafe static CStandardDialog* GetTransBaseDialog(CTransDlg* dialog)
	{
		return null;
	}

	internal unsafe static void DoTransDataExchange(CTransDlg* dialog)
	{
	}

	/// <summary>
	/// Unlike most of the other dialogs, this one does not force the arrow cursor; every hit test
	/// gets default processing.
	/// </summary>
	internal unsafe static int OnTransSetCursor(CTransDlg* dialog, CWnd* pWnd, uint nHitTest, uint message)
	{
		return (int)CallWndDefault((CWnd*)dialog);
	}
}
