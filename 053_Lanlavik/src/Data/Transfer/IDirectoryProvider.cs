using System.IO;

namespace Lanlavik.Data.Transfer
{
    /// <summary>
    /// Interface d'un fournisseur de répertoire de travail
    /// </summary>
    public interface IDirectoryProvider
    {
        /// <summary>
        /// Obtient ou définit le répertoire de travail
        /// </summary>
        DirectoryInfo WorkDirectory { get; set; }
    }
}
