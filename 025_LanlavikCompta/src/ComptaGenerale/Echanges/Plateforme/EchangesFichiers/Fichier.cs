using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    /// <summary>
    /// File known to the platform: its folder, the description of its last state, and the list of
    /// its recent states. Description and ListeHistorique are separate objects and can be set
    /// independently.
    /// </summary>
    public class Fichier
    {
        /// <summary>
        /// Identifiant unique du fichier sur la plateforme
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Dossier dans lequel le fichier est intégré sur la plateforme
        /// </summary>
        public DossierPlateforme Dossier { get; set; }
        /// <summary>
        /// Description du dernier état du fichier sur la plateforme
        /// </summary>
        public DescriptionFichier Description { get; set; }
        /// <summary>
        /// Liste des derniers états du fichier sur la plateforme
        /// </summary>
        public List<HistoriqueFichier> ListeHistorique { get; set; }
    }
}
