using System.Runtime.InteropServices;
using NativeTypes;

internal partial class Module1
{
	// The single-instance mutex, closed by ExitInstanceAndCloseMutex.
	internal unsafe static void* g_hMutex;

	// The window that the audio endpoint posts its volume changes to.
	internal unsafe static HWND__* g_pNotifyWnd;

	// Each class's own static message map, one per class in native memory, so each address
	// stays the same for the whole run.
	private unsafe static readonly AFX_MSGMAP* messageMaps = (AFX_MSGMAP*)NativeMemory.AllocZeroed(31, (nuint)sizeof(AFX_MSGMAP));

	// CBrightnessL2's message map.
	internal unsafe static AFX_MSGMAP* GetBrightnessL2ThisMessageMap()
	{
		return messageMaps + 0;
	}

	// CCAMDLG's message map.
	internal unsafe static AFX_MSGMAP* GetCcamDlgThisMessageMap()
	{
		return messageMaps + 1;
	}

	// CCommuncation's message map.
	internal unsafe static AFX_MSGMAP* GetCommuncationThisMessageMap()
	{
		return messageMaps + 2;
	}

	// CstdFanCustom's message map.
	internal unsafe static AFX_MSGMAP* GetStdFanCustomThisMessageMap()
	{
		return messageMaps + 3;
	}

	// CDPI's message map.
	internal unsafe static AFX_MSGMAP* GetDpiThisMessageMap()
	{
		return messageMaps + 4;
	}

	// CFanCustom's message map.
	internal unsafe static AFX_MSGMAP* GetFanCustomThisMessageMap()
	{
		return messageMaps + 5;
	}

	// CKBLight's message map.
	internal unsafe static AFX_MSGMAP* GetKBLightThisMessageMap()
	{
		return messageMaps + 6;
	}

	// CMainFrame's message map.
	internal unsafe static AFX_MSGMAP* GetMainFrameThisMessageMap()
	{
		return messageMaps + 7;
	}

	// CMemOC's message map.
	internal unsafe static AFX_MSGMAP* GetMemOcThisMessageMap()
	{
		return messageMaps + 8;
	}

	// CMonitorDlg's message map.
	internal unsafe static AFX_MSGMAP* GetMonitorDlgThisMessageMap()
	{
		return messageMaps + 9;
	}

	// CMouseSpeed's message map.
	internal unsafe static AFX_MSGMAP* GetMouseSpeedThisMessageMap()
	{
		return messageMaps + 10;
	}

	// CMySliderControl's message map.
	internal unsafe static AFX_MSGMAP* GetSliderThisMessageMap()
	{
		return messageMaps + 11;
	}

	// CODDHDD's message map.
	internal unsafe static AFX_MSGMAP* GetOddHddThisMessageMap()
	{
		return messageMaps + 12;
	}

	// CPowerAuto's message map.
	internal unsafe static AFX_MSGMAP* GetPowerAutoThisMessageMap()
	{
		return messageMaps + 13;
	}

	// CPowerDlg's message map.
	internal unsafe static AFX_MSGMAP* GetPowerDlgThisMessageMap()
	{
		return messageMaps + 14;
	}

	// CScreenRot's message map.
	internal unsafe static AFX_MSGMAP* GetScreenRotThisMessageMap()
	{
		return messageMaps + 15;
	}

	// CSmartChargeDlg's message map.
	internal unsafe static AFX_MSGMAP* GetSmartChargeThisMessageMap()
	{
		return messageMaps + 16;
	}

	// CSMARTCOLOR's message map.
	internal unsafe static AFX_MSGMAP* GetSmartColorThisMessageMap()
	{
		return messageMaps + 17;
	}

	// CSmartFan's message map.
	internal unsafe static AFX_MSGMAP* GetSmartFanThisMessageMap()
	{
		return messageMaps + 18;
	}

	// CSmartTurboDlg's message map.
	internal unsafe static AFX_MSGMAP* GetSmartTurboThisMessageMap()
	{
		return messageMaps + 19;
	}

	// CStdBriDlg's message map.
	internal unsafe static AFX_MSGMAP* GetStdBriThisMessageMap()
	{
		return messageMaps + 20;
	}

	// CStdSmartColor's message map.
	internal unsafe static AFX_MSGMAP* GetStdSmartColorThisMessageMap()
	{
		return messageMaps + 21;
	}

	// CStdVolDlg's message map.
	internal unsafe static AFX_MSGMAP* GetStdVolThisMessageMap()
	{
		return messageMaps + 22;
	}

	// CTouchScren's message map.
	internal unsafe static AFX_MSGMAP* GetTouchScreenThisMessageMap()
	{
		return messageMaps + 23;
	}

	// CTransDlg's message map.
	internal unsafe static AFX_MSGMAP* GetTransThisMessageMap()
	{
		return messageMaps + 24;
	}

	// CUltraBoost's message map.
	internal unsafe static AFX_MSGMAP* GetUltraBoostThisMessageMap()
	{
		return messageMaps + 25;
	}

	// CStandardDialog's message map.
	internal unsafe static AFX_MSGMAP* GetStandardDialogThisMessageMap()
	{
		return messageMaps + 26;
	}

	// CTranslucentButton's message map.
	internal unsafe static AFX_MSGMAP* GetTranslucentButtonThisMessageMap()
	{
		return messageMaps + 27;
	}

	// CTranslucentDialog's message map.
	internal unsafe static AFX_MSGMAP* GetTranslucentDialogThisMessageMap()
	{
		return messageMaps + 28;
	}

	// CTranslucentLabel's message map.
	internal unsafe static AFX_MSGMAP* GetTranslucentLabelThisMessageMap()
	{
		return messageMaps + 29;
	}

	// CTranslucentWnd's message map.
	internal unsafe static AFX_MSGMAP* GetTranslucentWndThisMessageMap()
	{
		return messageMaps + 30;
	}

	internal unsafe static void HandleKBLightNotification(CKBLight* dialog)
	{
		// The keyboard light changed: the dialog repaints to show it.
		CallWndUpdateWindow((CWnd*)dialog);
	}

	internal unsafe static void HandleMonitorDlgNotification(CMonitorDlg* dialog)
	{
		// The monitored values changed: the dialog repaints to show them.
		CallWndUpdateWindow((CWnd*)dialog);
	}

	internal unsafe static void ForgetMutexAtExit()
	{
		// Runs last at exit: the mutex handle, closed by ExitInstanceAndCloseMutex, is forgotten.
		g_hMutex = null;
	}

	internal unsafe static void ReleaseAudioAtExit()
	{
		// Runs first at exit: the audio endpoint set up for the notify window is taken down.
		DeInitAudioVolume();
		g_pNotifyWnd = null;
	}
}
