using System.IO;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Lecture des licences depuis leur flux.
    /// </summary>
    /// <remarks>
    /// Le format des licences est celui du produit et ne fait pas partie de ces sources : aucun flux n'y est
    /// reconnu comme une licence. Toute lecture se termine par une <see cref="LicenceFormatException"/>, que les
    /// appelants traitent comme une licence invalide ou absente.
    /// </remarks>
    public static class LicenceDataContainer
    {
        /// <summary>
        /// Lit une licence achetée (fichier de licence ou licence du serveur de licences).
        /// </summary>
        /// <exception cref="LicenceFormatException">Le flux n'est pas une licence lisible.</exception>
        public static PurchasedLicence GetPurchasedLicenceFromStream(Stream stream)
        {
            return new PurchasedLicence(ReadLicence(stream), stream);
        }

        /// <summary>
        /// Lit une licence installée.
        /// </summary>
        /// <exception cref="LicenceFormatException">Le flux n'est pas une licence lisible.</exception>
        internal static InstalledLicence GetInstalledLicenceFromStream(Stream stream)
        {
            return ReadLicence(stream);
        }

        private static InstalledLicence ReadLicence(Stream stream)
        {
            if (stream == null || !stream.CanRead || (stream.CanSeek && stream.Length == 0))
            {
                throw new LicenceFormatException("Le flux de la licence est vide.");
            }

            throw new LicenceFormatException("Le format de ce flux n'est pas un format de licence connu.");
        }
    }
}
