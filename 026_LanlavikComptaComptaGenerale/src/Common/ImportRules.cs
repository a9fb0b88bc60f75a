using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
	#region class ImportRules

	/// <summary>
	/// Implémentation statique de la politique des imports.
	/// </summary>
	public static class ImportRules
	{
		#region Méthodes publiques statiques

		/// <summary>
		/// Vérifie que le fichier à importer existe
		/// </summary>
		/// <param name="pathFile">Chemin du fichier a importer</param>
		/// <param name="br">Le BR</param>
		public static void VerifierFichierImport(string pathFile, BusinessResult br)
		{
			// The violation carries the tested path, so the message can show which file is
			// missing. File.Exists also returns false for a null or empty path.
			if(!File.Exists(pathFile))
				br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsFichierIncorrect, BusinessViolationLevel.Error,
					ImportErrorsCodes.FichierIncorrect, pathFile);
		}

		/// <summary>
		/// Vérifie que le répertoire de destination existe
		/// </summary>
		/// <param name="path">Chemin du répertoire de destination</param>
		/// <param name="br">Le BR</param>
		public static void VerifierRepertoireDestination(string path, BusinessResult br)
		{
			// This reuses the file error code with the destination-folder kind, and passes the
			// path into the message.
			if(!Directory.Exists(path))
				br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsRepertoireDestinationIncorrect, BusinessViolationLevel.Error,
					ImportErrorsCodes.FichierIncorrect, path);
		}

		#endregion
	}
	#endregion
}
