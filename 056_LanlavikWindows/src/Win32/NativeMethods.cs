using System;
using System.Runtime.InteropServices;

namespace Lanlavik.Windows.Win32
{
	/// <summary>
	/// Fonctions de l'API Windows (user32) utilisées par les fenêtres de l'application.
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>
		/// Message qui remplace le texte d'une fenêtre.
		/// </summary>
		internal const int WM_SETTEXT = 0x000C;

		[DllImport("user32.dll")]
		internal static extern void PostQuitMessage(int nExitCode);

		[DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, string lParam);
	}
}
