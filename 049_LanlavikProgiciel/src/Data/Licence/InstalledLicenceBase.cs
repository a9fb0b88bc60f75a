using System;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Partie commune des licences : client, application, pays, échéance, modules et volumes achetés.
    /// </summary>
    /// <remarks>
    /// Une licence n'est remplie que par la lecture de son flux (<see cref="ActivationProcess.InstalledLicenceProvider"/>,
    /// <see cref="ActivationProcess.LicenceDataContainer"/>) : ses valeurs ne se fixent pas de l'extérieur.
    /// </remarks>
    public class InstalledLicenceBase
    {
        private readonly ModuleCollection _modules = new ModuleCollection();

        private readonly VolumeCollection _volumes = new VolumeCollection();

        /// <summary>
        /// Identifiant du client titulaire de la licence.
        /// </summary>
        public string ClientId { get; internal set; }

        /// <summary>
        /// Identifiant client du fournisseur (partenaire) qui a délivré la licence.
        /// </summary>
        public string ProviderClientId { get; internal set; }

        /// <summary>
        /// Nom de l'application couverte.
        /// </summary>
        public string ApplicationName { get; internal set; }

        /// <summary>
        /// Produit couvert.
        /// </summary>
        public string Product { get; internal set; }

        /// <summary>
        /// Code du pays du client.
        /// </summary>
        public string Country { get; internal set; }

        /// <summary>
        /// Date d'échéance de la licence, s'il y en a une.
        /// </summary>
        public DateTime? ExpirationDate { get; internal set; }

        /// <summary>
        /// Vrai pour une licence secondaire (poste rattaché à une licence principale).
        /// </summary>
        public bool IsSecondaryLicence { get; internal set; }

        /// <summary>
        /// Domaine (base applicative) de la licence.
        /// </summary>
        public Domain.DomainDescription Domain { get; internal set; }

        /// <summary>
        /// Modules achetés.
        /// </summary>
        public ModuleCollection Modules
        {
            get { return _modules; }
        }

        /// <summary>
        /// Volumes achetés.
        /// </summary>
        public VolumeCollection Volumes
        {
            get { return _volumes; }
        }
    }
}
