/*
 * Carries the dates and the flag used to recalculate a contract's instalment schedule; DateCalcul
 * is required, and the other dates may be absent.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Common.EntitiesVisuel
{
    public class RecalculEcheancierContratParams
    {
        public DateTime? DateDerniereEcheanceComptabilisee { get; set; }
        public DateTime? DateFinExerciceVisaModule { get; set; }
        public DateTime? DateFinExerciceVisaContrat { get; set; }
        public DateTime? DateFinDernierExerciceClot { get; set; }
        public DateTime DateCalcul { get; set; }
        public bool ExerciceCreationOuvert { get; set; }
    }
}
