using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Lanlavik.Windows.Win32
{
	/// <summary>
	/// Fonctions de l'API Windows (user32) sans effet sur la sécurité : écrans et clavier.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static class SafeNativeMethods
	{
		[DllImport("user32.dll")]
		internal static extern IntPtr MonitorFromWindow(HandleRef hwnd, uint dwFlags);

		[DllImport("user32.dll")]
		internal static extern uint MapVirtualKey(uint uCode, uint uMapType);

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		internal static extern int ToUnicode(uint wVirtKey, uint wScanCode, byte[] lpKeyState, [Out, MarshalAs(UnmanagedType.LPWStr, SizeParamIndex = 4)] StringBuilder pwszBuff, int cchBuff, uint wFlags);
	}
}
