using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Ecriture supprimée du dossier
    /// </summary>
    public class EcritureSupprimeeEchangesPrest
    {
        /// <summary>
        /// Collaborateur ayant créé l'écriture
        /// </summary>
        public String CollaCreation { get; set; }

        /// <summary>
        /// Date de création de l'écriture
        /// </summary>
        public DateTime DateCreation { get; set; }

        /// <summary>
        /// Date de suppression de l'écriture du dossier d'export
        /// </summary>
        public DateTime DateSuppression { get; set; }

        /// <summary>
        /// Numéro fiscal du prestataire
        /// </summary>
        public String NoFiscal { get; set; }

        /// <summary>
        /// Numéro d'ordre de l'écriture dans le journal correspondant
        /// </summary>
        public Int64 NoOrdre { get; set; }

        /// <summary>
        /// Identifiant de la période comptable
        /// </summary>
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Identifiant de la période fonctionnelle
        /// </summary>
        public Guid? PeriodeIdFonctionnel { get; set; }

        /// <summary>
        /// Provenance de l'écriture
        /// </summary>
        public ProvenanceEcriture ProvenanceEcriture { get; set; }

        /// <summary>
        /// Site ayant créé l'écriture
        /// </summary>
        public String SiteCreation { get; set; }

        /// <summary>
        /// Date de début d'exercice
        /// </summary>
        public DateTime DateDebutExercice { get; set; }

        /// <summary>
        /// Date de fin d'exercice
        /// </summary>
        public DateTime DateFinExercice { get; set; }

        /// <summary>
        /// Ecriture Id
        /// </summary>
        public Guid Id { get; set; }
    }
}
