using System.IO;

namespace Lanlavik.Data.IO
{
    /// <summary>
    /// Choix des noms de fichiers quand une destination existe déjà : l'application enregistre le sien
    /// (question posée à l'utilisateur) par <see cref="InternalFileSystemInfoHelper{TInfo, TService, TDefaultService}"/>.
    /// </summary>
    public interface IFileInfoService
    {
        /// <summary>
        /// Fichier à écrire à la place de <paramref name="fileInfo"/> qui existe : le même (remplacement), un
        /// autre nom, ou null si l'opération est abandonnée.
        /// </summary>
        BusinessResult<FileInfo> GetNewFileName(FileInfo fileInfo);

        /// <summary>
        /// Nouveau nom du fichier <paramref name="fileInfo"/> à renommer.
        /// </summary>
        BusinessResult<FileInfo> Rename(FileInfo fileInfo);

        /// <summary>
        /// Premier nom indexé libre à côté de <paramref name="fileInfo"/> (« nom (1).ext », « nom (2).ext »...).
        /// </summary>
        BusinessResult<FileInfo> GetNewIndexedFileName(FileInfo fileInfo);
    }
}
