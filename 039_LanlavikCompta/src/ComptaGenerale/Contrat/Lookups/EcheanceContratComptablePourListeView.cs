/*
 * Wraps an EcheanceContratComptable for list display. Each amount, date and status is exposed
 * through a static EntityValueProperty descriptor built with the matching member name, and the
 * view reads and writes values through GetValue and SetValue on those descriptors. MontantTotal is
 * the only member with no descriptor and no setter: it is computed on every read from the four
 * amounts by EcheanceContratRules. EcheanceContratPourListeView exposes this view as its
 * EcheanceComptable reference.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Data;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
    /// <summary>
    /// Typed on EcheanceContratComptable; each descriptor below also names this view type, which
    /// binds its values to this view.
    /// </summary>
    public class EcheanceContratComptablePourListeView : EntityViewBase<EcheanceContratComptable>
    {
        #region Montant loyer

        /// <summary>
        /// Montant loyer property.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, decimal> MontantLoyerProperty = 
            new EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, decimal>("MontantLoyer");

        /// <summary>
        /// Montant du loyer
        /// </summary>
        public decimal MontantLoyer
        {
            // Get and set go through MontantLoyerProperty rather than a backing field; the other
            // stored properties of this view follow the same pattern.
            get { return GetValue(MontantLoyerProperty); }
            set { SetValue(MontantLoyerProperty, value); }
        }

        #endregion

        #region Montant annexe

        /// <summary>
        /// Montant de la prestation annexe property.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, decimal> MontantPrestationAnnexeProperty = 
            new EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, decimal>("MontantPrestationAnnexe");

        /// <summary>
        /// Montant de la prestation annexe
        /// </summary>
        public decimal MontantPrestationAnnexe
        {
            // Second of the four inputs read by MontantTotal.
            get { return GetValue(MontantPrestationAnnexeProperty); }
            set { SetValue(MontantPrestationAnnexeProperty, value); }
        }

        #endregion

        #region Montant assurance

        /// <summary>
        /// Montant assurance property.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, decimal> MontantAssuranceProperty = 
            new EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, decimal>("MontantAssurance");

        /// <summary>
        /// Montant de l'assurance
        /// </summary>
        public decimal MontantAssurance
        {
            // Passed to the total calculation after the TVA amount, not in the order the
            // properties are declared here.
            get { return GetValue(MontantAssuranceProperty); }
            set { SetValue(MontantAssuranceProperty, value); }
        }

        #endregion

        #region Montant total

        /// <summary>
        /// Montant TVA property.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, decimal?> MontantTVAProperty = 
            new EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, decimal?>("MontantTVA");

        /// <summary>
        /// Montant de la TVA
        /// </summary>
        public decimal? MontantTVA
        {
            // Nullable, unlike the three other amounts; a null value is passed unchanged to
            // CalculerMontantTotalEcheance.
            get { return GetValue(MontantTVAProperty); }
            set { SetValue(MontantTVAProperty, value); }
        }

        /// <summary>
        /// MontantTotal property.
        /// </summary>
        [Lanlavik.Data.DependOn("MontantLoyer")]
        [Lanlavik.Data.DependOn("MontantPrestationAnnexe")]
        [Lanlavik.Data.DependOn("MontantAssurance")]
        [Lanlavik.Data.DependOn("MontantTVA")]
        public decimal MontantTotal
        {
            // Computed on every read and never stored: the DependOn attributes list the four
            // amounts it is built from, and the property has no descriptor and no setter.
            get
            {
                BusinessResult result = null;
                // Arguments go in the order loyer, prestation annexe, the literal true, TVA,
                // assurance; the rules method returns the total.
                decimal montantTotal = EcheanceContratRules.CalculerMontantTotalEcheance(MontantLoyer, MontantPrestationAnnexe, true, MontantTVA, MontantAssurance, result);
                if (BusinessResultHelperCompta.HasViolations(result))
                {
                    // Violations are raised through the view's ThrowBusinessResult; the computed
                    // total is returned when this does not throw.
                    ThrowBusinessResult(result);
                }
                return montantTotal;
            }
        }

        #endregion

        #region Date facture

        /// <summary>
        /// Date facture property.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, DateTime?> DateFactureProperty = 
            new EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, DateTime?>("DateFacture");

        /// <summary>
        /// Date de la facture
        /// </summary>
        public DateTime? DateFacture
        {
            // Nullable here; the descriptor is built with the member name DateFacture.
            get { return GetValue(DateFactureProperty); }
            set { SetValue(DateFactureProperty, value); }
        }

        #endregion

        #region Date debut périod

        /// <summary>
        /// DateDebutPeriode property.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, DateTime?> DateDebutPeriodeProperty = 
            new EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, DateTime?>("DateDebutPeriode");

        /// <summary>
        /// Date de début de la période
        /// </summary>
        public DateTime? DateDebutPeriode
        {
            // Start of the period covered by the échéance; nullable, like the end date.
            get { return GetValue(DateDebutPeriodeProperty); }
            set { SetValue(DateDebutPeriodeProperty, value); }
        }

        #endregion

        #region Date fin période

        /// <summary>
        /// DateFinPeriode property.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, DateTime?> DateFinPeriodeProperty = 
            new EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, DateTime?>("DateFinPeriode");

        /// <summary>
        /// Date de fin de la période
        /// </summary>
        public DateTime? DateFinPeriode
        {
            // End of the period; the échéance lookup's status filter compares this member on the
            // entity against the exercise end date.
            get { return GetValue(DateFinPeriodeProperty); }
            set { SetValue(DateFinPeriodeProperty, value); }
        }

        #endregion

        #region StatutEcheanceContrat

        /// <summary>
        /// StatutEcheanceContrat property.
        /// </summary>
        public static readonly EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, EnumStatutEcheanceContrat> StatutEcheanceContratProperty = 
            new EntityValueProperty<EcheanceContratComptable, EcheanceContratComptablePourListeView, EnumStatutEcheanceContrat>("StatutEcheanceContrat");

        /// <summary>
        /// Le statut de l'écheance
        /// </summary>
        public EnumStatutEcheanceContrat StatutEcheanceContrat
        {
            // Non-nullable status, the same value that the échéance lookup matches against its
            // FiltreStatut parameter.
            get { return GetValue(StatutEcheanceContratProperty); }
            set { SetValue(StatutEcheanceContratProperty, value); }
        }
        #endregion
    }
}
