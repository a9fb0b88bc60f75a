using Lanlavik.Progiciel.Data.Licence;

namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Informations de l'initialisation d'un domaine : licence, base de données, administrateur et mode de
    /// création.
    /// </summary>
    public class DomainInitializationInfo
    {
        /// <summary>
        /// Licence achetée du domaine.
        /// </summary>
        public PurchasedLicence LicenceInfo { get; set; }

        /// <summary>
        /// Base de données du domaine.
        /// </summary>
        public DatabaseInitializationInfo DataBaseInitializationInfo { get; set; }

        /// <summary>
        /// Administrateur du domaine.
        /// </summary>
        public User DomainAdmin { get; set; }

        /// <summary>
        /// Mode de création du domaine.
        /// </summary>
        public DomainCreationResponse DomainCreationMode { get; set; }
    }
}
