using System.Collections.Generic;
using System.IO;
using Lanlavik.Data;

namespace Lanlavik.Windows.IO
{
	/// <summary>
	/// Service des boîtes de sélection de fichiers et de dossiers utilisé par <see cref="FileDialog"/> ;
	/// l'application peut en enregistrer un autre par <see cref="FileDialog.RegisterService"/>.
	/// </summary>
	public interface IFileDialogService
	{
		/// <summary>
		/// Sélection de fichiers et copie dans <paramref name="destDirectory"/> : fichier source et fichier copié.
		/// </summary>
		BusinessResult<IDictionary<FileInfo, FileInfo>> SelectAndCopyFile(string destDirectory, string initialDirectory, bool multiselect, string titleResourceId, string filter);

		/// <summary>
		/// Sélection de fichiers : leurs noms complets.
		/// </summary>
		BusinessResult<IEnumerable<string>> SelectFile(string initialDirectory, bool multiselect, string titleResourceId, string filter);

		/// <summary>
		/// Sélection d'un dossier.
		/// </summary>
		BusinessResult<DirectoryInfo> SelectFolder(string initialDirectory, string titleResourceId);
	}
}
