/*
 * Due-date data shown while entering a rent payment: period bounds, invoice date, four amounts and
 * a status.
 */
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer.EntitiesVisuel
{
    /// <summary>
    /// Représentation visuelle de l'échéance du contrat pour la saisie d'un
    /// paiement de loyer
    /// </summary>
    public class EcheanceContratPaiementLoyerVisuel
    {
        [Key]
        public Guid Id { get; set; }
        public DateTime DateDebutPeriode { get; set; }
        public DateTime DateFacture { get; set; }
        public DateTime DateFinPeriode { get; set; }
        /// <summary>
        /// All four amounts are nullable while the three dates are not, so a missing amount stays
        /// null but an unset date reads DateTime.MinValue.
        /// </summary>
        public decimal? MontantAssurance { get; set; }
        public decimal? MontantLoyer { get; set; }
        public decimal? MontantPrestationAnnexe { get; set; }
        public decimal? MontantTVA { get; set; }
        public EnumStatutEcheanceContrat StatutEcheanceContrat { get; set; }
    }
}
