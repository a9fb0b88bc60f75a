/*
 * Describes one due-date line in a payment run and implements IInfosEcheanceUI. It ties an
 * account, an entry, a movement, a journal and an exercise to the due and movement dates, amounts,
 * invoice, piece and payment numbers, and a StatutReglementEcheance. Most members are
 * auto-properties, while four nullable ones go through private backing fields.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class EcheanceReglementUI : IInfosEcheanceUI
    {
        /// <summary>
        /// These are the backing fields for CompteReglementId, EstBloquee, MontantCredit and
        /// MontantDebit, which are read and written only through those properties.
        /// </summary>
        private Guid? _compteReglementId;

        private bool? _estBloquee;

        private decimal? _montantCredit;

        private decimal? _montantDebit;

        public Guid CompteId { get; set; }

        public DateTime DateEcheance { get; set; }

        public DateTime DateMouvement { get; set; }

        public Guid EcritureId { get; set; }

        public bool EstEcritureValidee { get; set; }

        public Guid ExerciceId { get; set; }

        [Data.Key]
        public Guid Id { get; set; }

        public Guid JournalId { get; set; }

        public string LibelleMouvement { get; set; }

        public Guid? ModeReglementId { get; set; }

        public decimal? MontantReglement { get; set; }

        public Guid MouvementId { get; set; }

        public int NoOrdreMouvement { get; set; }

        public string NumeroFacture { get; set; }

        public string NumeroPiece { get; set; }

        public string NumeroReglement { get; set; }

        public StatutReglementEcheance StatutEcheance { get; set; }

        /// <summary>
        /// The accessors pass values straight through with no check or conversion, so they behave
        /// like an auto-property, and a null is stored as it is.
        /// </summary>
        public Guid? CompteReglementId
        {
            get => _compteReglementId;
            set => _compteReglementId = value;
        }

        public bool? EstBloquee
        {
            get => _estBloquee;
            set => _estBloquee = value;
        }

        public decimal? MontantCredit
        {
            get => _montantCredit;
            set => _montantCredit = value;
        }

        public decimal? MontantDebit
        {
            get => _montantDebit;
            set => _montantDebit = value;
        }
    }
}
