// Third-party stand-in: Android Native plugin dialogs, toasts and preloader; each is logged, and a dialog answers NO on a later frame.
using System;

public enum AndroidDialogResult { YES = 0, NO = 1, CLOSED = 2 }

public class AndroidDialog
{
	public event Action<AndroidDialogResult> ActionComplete;

	public static AndroidDialog Create(string title, string message, string yes, string no)
	{
		AndroidDialog dialog = new AndroidDialog();
		ServiceCallbacks.Log("AndroidDialog", title + ": " + message + " [" + yes + "/" + no + "] -> " + no);
		ServiceCallbacks.Later(() => ServiceCallbacks.Raise(dialog.ActionComplete, AndroidDialogResult.NO));
		return dialog;
	}
}

public static class AndroidToast
{
	public static void ShowToastNotification(string text) { ShowToastNotification(text, 0); }
	/// <summary>
	/// The duration is ignored and nothing appears on screen, where the plugin shows a native
	/// Android toast.
	/// </summary>
	public static void ShowToastNotification(string text, int duration) { ServiceCallbacks.Log("AndroidToast", text); }
}

public static class AndroidNativeUtility
{
	static bool preloaderShown;
	public static void ShowPreloader(string title, string message)
	{
		preloaderShown = true;
		ServiceCallbacks.Log("AndroidPreloader", title + " " + message);
	}
	public static void HidePreloader()
	{
		if (preloaderShown) ServiceCallbacks.Log("AndroidPreloader", "hidden");
		preloaderShown = false;
	}
}
