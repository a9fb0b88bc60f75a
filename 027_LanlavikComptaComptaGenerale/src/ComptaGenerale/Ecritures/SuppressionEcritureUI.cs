using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe encapsulant les données nécessaires à l'appel de la fonction de suppression des écritures sélectionnées
    /// </summary>
    #region class SuppressionEcritureUI

    public class SuppressionEcritureUI
    {
        /// <summary>
        /// Key Exercice
        /// </summary>
        [Key]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Dossier Id
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Provenance de l'écriture
        /// </summary>
        public ProvenanceEcriture Provenance { get; set; }

        #region Filtres

        /// <summary>
        /// Type de filtre journaux
        /// </summary>
        public TypeSelectionJournauxSituation TypeSelectionJournaux { get; set; }

        /// <summary>
        /// Liste des ID de journaux sélectionnés
        /// </summary>
        public List<Guid> ListJournalId { get; set; }

        /// <summary>
        /// Date de début d'écriture
        /// </summary>
        public Nullable<DateTime> DateDebutEcriture { get; set; }

        /// <summary>
        /// Date de fin d'écriture
        /// </summary>        
        public Nullable<DateTime> DateFinEcriture { get; set; }        

        /// <summary>
        /// Date de début de création d'écriture
        /// </summary>        
        public Nullable<DateTime> DateDebutCreationEcriture { get; set; }

        /// <summary>
        /// Date de fin de création d'écriture
        /// </summary>        
        public Nullable<DateTime> DateFinCreationEcriture { get; set; }

        #endregion


    }

    #endregion
}
