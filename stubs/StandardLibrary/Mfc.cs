// Stands in for the MFC library calls Module1 makes: the runtime classes, the module state and
// the CWnd, CDialog and CWinApp base members. No window exists here, so each call is kept in
// order (with the message box texts and the dialogs' parents) for a run to show what was done.
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// What the MFC stand-in holds: the base calls made, in order, the windows a caller enabled,
/// the message boxes shown and the parents of the dialogs created.
/// </summary>
internal static unsafe class MfcStub
{
	internal static readonly List<(string Call, nint Window, ulong Arg)> Calls = new List<(string, nint, ulong)>();
	internal static readonly HashSet<nint> Enabled = new HashSet<nint>();
	internal static readonly List<(string Text, string Caption, uint Type)> MessageBoxes = new List<(string, string, uint)>();
	internal static readonly Dictionary<nint, nint> Parents = new Dictionary<nint, nint>();
	internal static readonly CRuntimeClass* DialogEx = Block<CRuntimeClass>();
	internal static readonly CRuntimeClass* FrameWnd = Block<CRuntimeClass>();
	internal static readonly CRuntimeClass* SliderCtrl = Block<CRuntimeClass>();
	internal static readonly CRuntimeClass* Static = Block<CRuntimeClass>();
	internal static readonly AFX_MODULE_STATE* ModuleState = Block<AFX_MODULE_STATE>();

	private static T* Block<T>() where T : unmanaged
	{
		return (T*)NativeMemory.AllocZeroed((nuint)sizeof(T));
	}
}

internal partial class Module1
{
	internal unsafe static CRuntimeClass* GetDialogExRuntimeClass()
	{
		return MfcStub.DialogEx;
	}

	internal unsafe static CRuntimeClass* GetFrameWndRuntimeClass()
	{
		return MfcStub.FrameWnd;
	}

	internal unsafe static CRuntimeClass* GetSliderCtrlRuntimeClass()
	{
		return MfcStub.SliderCtrl;
	}

	/// <summary>
	/// The runtime class of CStatic, the base of the label.
	/// </summary>
	internal unsafe static CRuntimeClass* GetStaticRuntimeClass()
	{
		return MfcStub.Static;
	}

	internal unsafe static AFX_MODULE_STATE* AfxGetModuleState()
	{
		return MfcStub.ModuleState;
	}

	/// <summary>
	/// CWnd::Default: no window procedure is behind it, so the result is 0.
	/// </summary>
	internal unsafe static long CallWndDefault(CWnd* window)
	{
		MfcStub.Calls.Add(("Default", (nint)window, 0UL));
		return 0L;
	}

	/// <summary>
	/// CWnd::OnWndMsg: the base message map handles nothing, so it returns 0 and leaves the result.
	/// </summary>
	internal unsafe static int CallWndOnWndMsg(CWnd* window, uint message, ulong wParam, long lParam, long* result)
	{
		MfcStub.Calls.Add(("OnWndMsg", (nint)window, message));
		return 0;
	}

	/// <summary>
	/// CWnd::MessageBox: nobody is there to choose, so the box is answered with its first button
	/// (IDOK, IDOK, IDABORT, IDYES, IDYES, IDRETRY, IDCANCEL for the types 0 to 6).
	/// </summary>
	internal unsafe static int CallWndMessageBox(CWnd* window, char* text, char* caption, uint type)
	{
		MfcStub.MessageBoxes.Add((new string(text), new string(caption), type));
		return new[] { 1, 1, 3, 6, 6, 4, 2 }[type & 15];
	}

	internal unsafe static void CallWndOnDestroy(CWnd* window)
	{
		MfcStub.Calls.Add(("OnDestroy", (nint)window, 0UL));
	}

	/// <summary>
	/// CDialog::OnInitDialog: TRUE, the focus goes to the first control.
	/// </summary>
	internal unsafe static int CallDialogBaseInit(CDialog* dialog)
	{
		MfcStub.Calls.Add(("OnInitDialog", (nint)dialog, 0UL));
		return 1;
	}

	internal unsafe static int CallWinAppInitInstance(CWinApp* app)
	{
		MfcStub.Calls.Add(("InitInstance", (nint)app, 0UL));
		return 1;
	}

	/// <summary>
	/// CWinApp::ExitInstance: no message loop ran, so the exit code is 0.
	/// </summary>
	internal unsafe static int CallWinAppExitInstance(CWinApp* app)
	{
		MfcStub.Calls.Add(("ExitInstance", (nint)app, 0UL));
		return 0;
	}

	/// <summary>
	/// CDialog::Create from a template name (here a resource id): keeps the template and the parent.
	/// </summary>
	internal unsafe static int CreateDialogFromTemplate(CDialog* dialog, ulong templateName, CWnd* parent)
	{
		MfcStub.Calls.Add(("Create", (nint)dialog, templateName));
		MfcStub.Parents[(nint)dialog] = (nint)parent;
		return 1;
	}

	/// <summary>
	/// CWnd::UpdateWindow: the window repaints now.
	/// </summary>
	internal unsafe static void CallWndUpdateWindow(CWnd* window)
	{
		MfcStub.Calls.Add(("UpdateWindow", (nint)window, 0UL));
	}

	/// <summary>
	/// The CWnd base teardown of a control.
	/// </summary>
	internal unsafe static void CallWndTeardown(CWnd* window)
	{
		MfcStub.Calls.Add(("Teardown", (nint)window, 0UL));
	}

	/// <summary>
	/// CWnd::IsWindowEnabled: nonzero for the windows a caller has enabled.
	/// </summary>
	internal unsafe static int CallWndIsWindowEnabled(CWnd* window)
	{
		return MfcStub.Enabled.Contains((nint)window) ? 1 : 0;
	}
}
