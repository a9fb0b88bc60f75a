using System.IO;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Licence achetée, telle que lue d'un fichier ou du serveur de licences, avant son installation.
    /// </summary>
    public class PurchasedLicence
    {
        /// <summary>
        /// Initialise la licence achetée avec son contenu lu et son flux.
        /// </summary>
        internal PurchasedLicence(InstalledLicence licence, Stream binaryLicence)
        {
            Licence = licence;
            BinaryLicence = binaryLicence;
        }

        /// <summary>
        /// Contenu de la licence.
        /// </summary>
        public InstalledLicence Licence { get; private set; }

        /// <summary>
        /// Flux de la licence, tel que le service l'installe.
        /// </summary>
        public Stream BinaryLicence { get; private set; }
    }
}
