using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>
    /// Classe décrivant les filtres à appliquer pour une consultation de rapport de traitement
    /// </summary>
    public class FiltreConsultationRapportTraitementUI
    {
        /// <summary>
        /// le code du dossier du user connecté
        /// </summary>
        public string CodeDossier { get; set; }

        /// <summary>
        /// identifiant du collaborateur responsable
        /// </summary>
        public Guid CollaborateurResponsable { get; set; }

        /// <summary>
        /// date de debut de la période
        /// </summary>
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// date de fin de période
        /// </summary>
        public DateTime DateFin { get; set; }

        /// <summary>
        /// permtter de savoir si nn est en mode cons multi dossiers ou
        /// en mode cons du journal du dossier en user connecté
        /// </summary>
        public bool EstConsultationMultiDossier { get; set; }

        /// <summary>
        /// le contenu du rapport de traitement
        /// </summary>
        public string ContenuDuRapport { get; set; }

        /// <summary>
        /// Permet de définir l'état du traitement
        /// </summary>
        public List<EtatTraitement> ListeEtatTraitement { get; set; }

        /// <summary>
        /// le groupe du dossier du user connecté
        /// </summary>
        public string Groupe { get; set; }

        /// <summary>
        /// le secteur du dossier du user connecté
        /// </summary>
        public string Secteur { get; set; }

        /// <summary>
        /// Le site du dossier du user connecté
        /// </summary>
        public string Site { get; set; }

        /// <summary>
        /// Liste des types de traitements sélectionnés dans les éléments à inclure
        /// </summary>
        public List<EnumTreatmentType> ListeTypeTraitement { get; set; }
    }
}
