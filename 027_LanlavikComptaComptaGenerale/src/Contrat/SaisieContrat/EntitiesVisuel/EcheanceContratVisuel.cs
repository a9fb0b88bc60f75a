/*
 * One row of a contract's due-date schedule on the entry screen, with its own Propriete name
 * constants following the same nameof pattern as ContratSaisieVisuel.
 */
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel
{
    public class EcheanceContratVisuel
    {
        [Key]
        public Guid? Id { get; set; }
        /// <summary>
        /// NumeroOrdre is a plain int, so an unset row reads 0.
        /// </summary>
        public int NumeroOrdre { get; set; }
        public DateTime? DateFacture { get; set; }
        public DateTime? DateDebutPeriode { get; set; }
        public DateTime? DateFinPeriode { get; set; }
        /// <summary>
        /// The three base amounts are non-nullable and default to 0, while MontantTVA is nullable,
        /// so an absent VAT amount stays distinguishable from zero.
        /// </summary>
        public decimal MontantLoyer { get; set; }
        public decimal MontantPrestationAnnexe { get; set; }
        public decimal MontantAssurance { get; set; }
        public decimal? MontantTVA { get; set; }
        public EnumStatutEcheanceContrat StatutEcheance { get; set; }

        /// <summary>
        /// Noms des propriétés, pour rattacher les violations aux champs de l'écran.
        /// </summary>
        public static class Propriete
        {
            /// <summary>
            /// Constants exist only for the dates and amounts; Id, NumeroOrdre and StatutEcheance
            /// have none.
            /// </summary>
            public const string DateDebutPeriode = nameof(EcheanceContratVisuel.DateDebutPeriode);
            public const string DateFacture = nameof(EcheanceContratVisuel.DateFacture);
            public const string DateFinPeriode = nameof(EcheanceContratVisuel.DateFinPeriode);
            public const string MontantAssurance = nameof(EcheanceContratVisuel.MontantAssurance);
            public const string MontantLoyer = nameof(EcheanceContratVisuel.MontantLoyer);
            public const string MontantPrestationAnnexe = nameof(EcheanceContratVisuel.MontantPrestationAnnexe);
            public const string MontantTVA = nameof(EcheanceContratVisuel.MontantTVA);
        }
    }
}
