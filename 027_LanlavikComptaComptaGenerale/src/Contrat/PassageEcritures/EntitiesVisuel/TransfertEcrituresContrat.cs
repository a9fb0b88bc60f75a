/*
 * Two plain data classes for contract entry transfers: the parameters of one transfer run, and the
 * state of each transfer kind. TransfertEcrituresContrat repeats one pattern for ODCloture,
 * EcrLoyer, ODRetraitement and TransfertLiasse. Each kind has an active flag, the dates of the
 * last transfer and its reference, and whether that last run was a simulation. Three of the kinds
 * also have a journal and a simulation choice.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.PassageEcritures.EntitiesVisuel
{
    public class ParametresTransfertEcrituresContrat
    {
        public Boolean EcrituresLoyerUniquement { get; set; }
        public Boolean Simulation { get; set; }
        public DateTime DateFin { get; set; }
    }

    public class TransfertEcrituresContrat
    {
        public DateTime DateClotureExercice { get; set; }
        public bool ODClotureActif { get; set; }
        public string ODClotureJournal { get; set; }
        public DateTime? ODClotureDateDernierTransfert { get; set; }
        public DateTime? ODClotureDateReferenceDernierTransfert { get; set; }
        /// <summary>
        /// Nullable, unlike ODClotureSimulation beside it, so the last-run simulation state can be
        /// absent, while the plain bool defaults to false.
        /// </summary>
        public bool? ODClotureDernierTransfertAvecSimulation { get; set; }
        public bool ODClotureSimulation { get; set; }
        public bool EcrLoyerActif { get; set; }
        public string EcrLoyerJournal { get; set; }
        public DateTime? EcrLoyerDateDernierTransfert { get; set; }
        public DateTime? EcrLoyerDateReferenceDernierTransfert { get; set; }
        public bool? EcrLoyerDernierTransfertAvecSimulation { get; set; }
        public bool EcrLoyerSimulation { get; set; }
        public bool ODRetraitementActif { get; set; }
        /// <summary>
        /// Only the ODRetraitement group has a visibility flag in addition to its active flag.
        /// </summary>
        public bool ODRetraitementVisible { get; set; }
        public string ODRetraitementJournal { get; set; }
        public DateTime? ODRetraitementDateDernierTransfert { get; set; }
        public DateTime? ODRetraitementDateReferenceDernierTransfert { get; set; }
        public bool? ODRetraitementDernierTransfertAvecSimulation { get; set; }
        public bool ODRetraitementSimulation { get; set; }
        public bool TransfertLiasseActif { get; set; }
        public DateTime? TransfertLiasseDateDernierTransfert { get; set; }
        public DateTime? TransfertLiasseDateReferenceDernierTransfert { get; set; }
        public bool? TransfertLiasseDernierTransfertAvecSimulation { get; set; }
        public string TransfertLiasseLibelleLiasse { get; set; }
    }
}
