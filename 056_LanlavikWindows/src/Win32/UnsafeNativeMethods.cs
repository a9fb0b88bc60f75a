using System;
using System.Runtime.InteropServices;

namespace Lanlavik.Windows.Win32
{
	/// <summary>
	/// Fonctions de l'API Windows (kernel32, user32) qui agissent sur la mémoire ou le processus.
	/// </summary>
	internal static class UnsafeNativeMethods
	{
		/// <summary>
		/// Type d'allocation de <see cref="VirtualAlloc"/>.
		/// </summary>
		[Flags]
		internal enum AllocationType : uint
		{
			COMMIT = 0x1000,
			RESERVE = 0x2000,
			TOP_DOWN = 0x100000
		}

		/// <summary>
		/// Protection de la mémoire allouée par <see cref="VirtualAlloc"/>.
		/// </summary>
		[Flags]
		internal enum MemoryProtection : uint
		{
			NOACCESS = 0x01,
			READONLY = 0x02,
			READWRITE = 0x04
		}

		/// <summary>
		/// Type de libération de <see cref="VirtualFree"/>.
		/// </summary>
		[Flags]
		internal enum FreeType : uint
		{
			Decommit = 0x4000,
			Release = 0x8000
		}

		[DllImport("kernel32.dll", SetLastError = true)]
		internal static extern IntPtr VirtualAlloc(IntPtr lpAddress, UIntPtr dwSize, AllocationType flAllocationType, MemoryProtection flProtect);

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool VirtualFree(IntPtr lpAddress, UIntPtr dwSize, FreeType dwFreeType);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern IntPtr LoadLibrary(string lpFileName);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool GetKeyboardState(byte[] lpKeyState);
	}
}
