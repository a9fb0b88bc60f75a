using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Lanlavik.Diagnostics;

namespace Lanlavik.ServiceModel.Framework.ComponentModel
{
	/// <summary>
	/// Chargement des assemblages du client dont les types sont injectés par description (ObjectDescription).
	/// </summary>
	public static class AssemblyLoaderForDependencyInjection
	{
		/// <summary>
		/// Charge les assemblages Lanlavik présents dans le répertoire du programme et pas encore chargés,
		/// afin que leurs types soient disponibles pour l'injection des dépendances du client.
		/// </summary>
		public static void InjectClientDependencies()
		{
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
			{
				return;
			}

			var loadedNames = AppDomain.CurrentDomain.GetAssemblies()
				.Select(a => a.GetName().Name)
				.ToList();

			foreach (string file in Directory.GetFiles(directory, "Lanlavik*.dll"))
			{
				string name = Path.GetFileNameWithoutExtension(file);
				if (loadedNames.Contains(name, StringComparer.OrdinalIgnoreCase))
				{
					continue;
				}

				try
				{
					Assembly.LoadFrom(file);
					loadedNames.Add(name);
				}
				catch (BadImageFormatException ex)
				{
					Trace.WriteLine(string.Format("AssemblyLoaderForDependencyInjection : {0} n'est pas un assemblage .NET ({1})", file, ex.Message), TraceLevel.Warning);
				}
				catch (FileLoadException ex)
				{
					Trace.WriteLine(string.Format("AssemblyLoaderForDependencyInjection : {0} ne peut être chargé ({1})", file, ex.Message), TraceLevel.Warning);
				}
			}
		}
	}
}
