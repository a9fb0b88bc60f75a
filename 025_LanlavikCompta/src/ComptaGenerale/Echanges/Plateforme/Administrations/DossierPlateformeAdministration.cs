using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.Administrations
{
    /// <summary>
    /// Dossier plateforme utilisé pour la partie administration
    /// </summary>
    public class DossierPlateformeAdministration
    {
        /// <summary>
        /// Identifiant du domaine au quel le dossier appartient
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
        /// Clef de confiance de l'application qui a crée le dossier
        /// </summary>
        public string CleConfiance { get; set; }

        /// <summary>
        /// Date de création du dossier
        /// </summary>
        public DateTime DateCreation { get; set; } = DateTime.Today;
    }
}
