using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Demande de génération EDI d'une liasse, telle que renvoyée par le service de dépôt.
    /// </summary>
    public class DemandePourLiasseSOAPDTO
    {
        /// <summary> Identifiant de la demande. </summary>
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        public Guid DossierId { get; set; }

        /// <summary> Code de la liasse. </summary>
        public string Liasse { get; set; }

        /// <summary> État de la génération. </summary>
        public EtatGenerationEDISOAPDTO EtatGenerationEdi { get; set; }

        /// <summary> Date de dernière mise à jour de la demande. </summary>
        public DateTime DateDerniereMiseAJour { get; set; }

        /// <summary> Identifiant du rapport de traitement associé, s'il y en a un. </summary>
        public Guid? TreatmentReportId { get; set; }

        /// <summary> Millésime de la liasse. </summary>
        public string Millesime { get; set; }

        /// <summary> Identifiant de la période comptable. </summary>
        public Guid PeriodeId { get; set; }
    }
}
