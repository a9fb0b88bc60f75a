using System;
using System.IO;
using Microsoft.Win32;

namespace Lanlavik.Progiciel.Deployment.Patch
{
	/// <summary>
	/// Retrouve le dossier réel d'un lecteur substitué (SUBST persistant), inscrit dans le
	/// registre sous "Session Manager\DOS Devices" avec une valeur de la forme "\??\C:\dossier".
	/// </summary>
	internal static class DriveHelper
	{
		private const string DosDevicesKey = @"SYSTEM\CurrentControlSet\Control\Session Manager\DOS Devices";

		private const string DevicePrefix = @"\??\";

		/// <summary>
		/// Donne le chemin réel correspondant à <paramref name="path"/>, ou null quand son lecteur
		/// n'est pas un lecteur substitué.
		/// </summary>
		internal static string TryGetPathFromRegistry(string path)
		{
			string root = Path.GetPathRoot(path);
			if (string.IsNullOrEmpty(root) || root.Length < 2 || root[1] != ':')
			{
				return null;
			}

			using (RegistryKey dosDevices = Registry.LocalMachine.OpenSubKey(DosDevicesKey))
			{
				string target = dosDevices?.GetValue(root.Substring(0, 2)) as string;
				if (target == null || !target.StartsWith(DevicePrefix, StringComparison.Ordinal))
				{
					return null;
				}

				return Path.Combine(target.Substring(DevicePrefix.Length), path.Substring(root.Length));
			}
		}
	}
}
