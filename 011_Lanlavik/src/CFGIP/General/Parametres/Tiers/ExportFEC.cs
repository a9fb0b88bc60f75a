using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Une ligne du fichier des écritures comptables (FEC)
    /// </summary>
    public class ExportFEC
    {
        public string JournalCode { get; set; }

        public string JournalLib { get; set; }

        public string EcritureNum { get; set; }

        public DateTime? EcritureDate { get; set; }

        public string CompteNum { get; set; }

        public string CompteLib { get; set; }

        public string CompAuxNum { get; set; }

        public string CompAuxLib { get; set; }

        public string PieceRef { get; set; }

        public DateTime? PieceDate { get; set; }

        public string EcritureLib { get; set; }

        public decimal? Debit { get; set; }

        public decimal? Credit { get; set; }

        public string EcritureLet { get; set; }

        public DateTime? DateLet { get; set; }

        public DateTime? ValidDate { get; set; }

        public decimal? Montantdevise { get; set; }

        public string Iddevise { get; set; }

        /// <summary>
        /// Établissement du règlement
        /// </summary>
        public string CodeEtab { get; set; }

        /// <summary>
        /// Date du règlement
        /// </summary>
        public DateTime? DateRglt { get; set; }

        /// <summary>
        /// Mode de règlement
        /// </summary>
        public string ModeRglt { get; set; }

        /// <summary>
        /// Nature de l'opération
        /// </summary>
        public string NatOp { get; set; }

        /// <summary>
        /// Identifiant du client
        /// </summary>
        public string IdClient { get; set; }
    }
}
