using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    /// <summary>
    /// Ligne d'échéance (ou de règlement) d'un compte de tiers, lue pour l'édition de l'échéancier
    /// et du suivi des tiers.
    /// </summary>
    public class EcheancePourEdition
    {
        public int DomaineId { get; set; }
        public Guid DossierId { get; set; }
        public Guid ExerciceId { get; set; }
        public Guid PeriodeId { get; set; }
        public Guid EcritureId { get; set; }
        public Guid MouvementId { get; set; }
        public int NoOrdreMouvement { get; set; }
        public Guid? EcheanceId { get; set; }
        public int? NoOrdreEcheance { get; set; }
        public Guid CompteId { get; set; }
        public string NumeroCompte { get; set; }
        public SensMontant SensCompte { get; set; }
        public string NumeroPiece { get; set; }
        public DateTime DatePieceMvt { get; set; }
        public DateTime DateOrigineMvt { get; set; }
        public DateTime DateEcheance { get; set; }
        public Guid? ModeReglementId { get; set; }
        public StatutReglementEcheance StatutReglement { get; set; }
        public bool EstBloquee { get; set; }
        public Guid LettrageId { get; set; }
        public string CodeLettrage { get; set; }
        /// <summary>
        /// Montants restant dus de l'échéance (null quand la ligne n'a pas de montant de ce côté).
        /// </summary>
        public decimal? MontantDebit { get; set; }
        public decimal? MontantCredit { get; set; }
        /// <summary>
        /// Part réglée de l'échéance, de chaque côté.
        /// </summary>
        public decimal? ReglementDebit { get; set; }
        public decimal? ReglementCredit { get; set; }
        public bool EstEntierementReglee { get; set; }
    }
}
