/*
 * Settings and last-run state for closing OD entries, repayment OD entries and the liasse
 * transfer, keyed by the exercice closing date. Each group has an active flag, a target (a journal
 * plus an associated journal, or a destination), the last transfer date, its reference date and a
 * nullable flag for whether that transfer included simulation.
 */
using System;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.PassageEcrituresEmprunt.EntitiesVisuel
{
	public class PassageEcrituresEmpruntVisuel
	{
        [Key]
        public DateTime DateClotureExercice { get; set; }
        public bool ODClotureActif { get; set; }
        public string ODClotureJournal { get; set; }
        public string ODClotureJournalAssocie { get; set; }
        /// <summary>
        /// Two extra closing options with no counterpart in the repayment or liasse groups.
        /// </summary>
        public bool ODClotureInteretsRetard { get; set; }
        public bool ODClotureCapitalNonRembourse { get; set; }
        public bool ODClotureSimulation { get; set; }
        /// <summary>
        /// Null dates and a null flag mean no last transfer is recorded, which stays distinct from
        /// a false flag.
        /// </summary>
        public DateTime? ODClotureDateDernierTransfert { get; set; }
        public DateTime? ODClotureDateReferenceDernierTransfert { get; set; }
        public bool? ODClotureDernierTransfertAvecSimulation { get; set; }

        public bool ODRemboursementActif { get; set; }
        public string ODRemboursementJournal { get; set; }
        public string ODRemboursementJournalAssocie { get; set; }
        public bool ODRemboursementSimulation { get; set; }
        public DateTime? ODRemboursementDateDernierTransfert { get; set; }
        public DateTime? ODRemboursementDateReferenceDernierTransfert { get; set; }
        public bool? ODRemboursementDernierTransfertAvecSimulation { get; set; }
        public bool TransfertLiasseActif { get; set; }
        public string TransfertLiasseDestination { get; set; }
        public DateTime? TransfertLiasseDateDernierTransfert { get; set; }
        public DateTime? TransfertLiasseDateReferenceDernierTransfert { get; set; }
        public bool? TransfertLiasseDernierTransfertAvecSimulation { get; set; }
    }
}
