using Newtonsoft.Json;
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
    /// <summary>
    /// Représentation d'un acces client
    /// </summary>
    public class AccesExterne
    {
        /// <summary>
        /// Identifiant du domaine associé à l'accès
        /// </summary>
        public int DomaineId { get; set; }

        /// <summary>
        /// Contenu du jeton
        /// </summary>
        public byte[] Clef { get; set; }

        /// <summary>
        /// Date de création de l'accès
        /// </summary>
        public DateTime DateCreation { get; set; }

        /// <summary>
        /// Indique si l'accès est actif
        /// </summary>
        public bool EstActif { get; set; }
    }

    /// <summary>
    /// Représentation d'un domaine de la plateforme.
    /// </summary>
    public class DomainePlateforme
    {
        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Date de création du domaine
        /// </summary>
        public DateTime DateCreation { get; set; }
    }

    /// <summary>
    /// Représentation d'un dossier de la plateforme.
    /// </summary>
    public class DossierPlateforme
    {
        /// <summary>
        /// Identifiant du domaine auquel le dossier appartient
        /// </summary>
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Code du dossier
        /// </summary>
        public string CodeDossier { get; set; }

        /// <summary>
        /// Type du dossier
        /// </summary>
        public TypeDossier TypeDossier { get; set; }

        /// <summary>
        /// Clef de confiance du dossier créé dans la « Sécurité »
        /// </summary>
        [JsonIgnore]
        public string CleConfiance { get; set; }

        /// <summary>
        /// Date de création du dossier
        /// </summary>
        public DateTime DateCreation { get; set; } = DateTime.Today;
    }
}
