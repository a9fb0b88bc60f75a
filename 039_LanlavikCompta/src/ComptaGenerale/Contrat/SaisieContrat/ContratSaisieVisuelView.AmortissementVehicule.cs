/*
 * Handles the depreciation and company-vehicle inputs of the contract entry view. Each input's
 * editability is a RightType built from a ContratRules predicate, and the DependOn attributes name
 * the properties that predicate reads. The Changing handlers run the matching ContratRules check
 * on the proposed value and merge any violations into the event's BusinessResult for that
 * property. The Changed handlers then recompute prior depreciation and the depreciation plan, or,
 * for vehicle data, the retained depreciation ceiling. The Valoriser methods assign values from
 * code, but only when the field is editable or already filled and the same check reports no
 * violation.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Rights;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Reporting;
using Lanlavik.Reporting.Data;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
	/// <summary>
	/// Représente la vue sur l'entité d'IU <see cref="ContratSaisieVisuel"/>
	/// </summary>
	public partial class ContratSaisieVisuelView : EntityViewBase<ContratSaisieVisuel>, IGedInterop
	{
		/// <summary>
		/// A new month count changes the depreciation basis, so prior depreciation is recomputed
		/// before the plan is rebuilt from it.
		/// </summary>
		private static void NombreMoisAmortissementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?> e)
		{
            ContratSaisieVisuelView currentEntityView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?>)e).EntityView;
            currentEntityView.RafraichirMontantAmortissementAnterieur();
            currentEntityView.MettreAJourPlanAmortissement();
		}
		/// <summary>
		/// The check runs only while CreationImmo is set; otherwise any value is accepted here.
		/// Unlike the sibling handlers, a null proposed value is not skipped, so clearing the field
		/// is also passed to the check.
		/// </summary>
		private static void NombreMoisAmortissementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?> e)
		{
			ContratSaisieVisuelView contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?>)e).EntityView;
			if (contratSaisieVisuelView.CreationImmo)
			{
				BusinessResult result = null;
				// The check is told whether the asset is depreciable, so the same month count can
				// be valid or not depending on EstNonAmortissable.
				ContratRules.VerifierNombreMoisAmortissement(e.ProposedValue, !contratSaisieVisuelView.EstNonAmortissable, ref result);
				ViewHelper.MergeViolations(e.BusinessResult, result, contratSaisieVisuelView, NombreMoisAmortissementProperty);
			}
		}
		/// <summary>
		/// Editable only when ContratRules allows the depreciation criteria for the current
		/// GestionImmo, CompteImmobilisation and depreciable state; the amount and start-date
		/// rights below use the same predicate.
		/// </summary>
		[DependOn("ContratModifiable")]
        [DependOn("CompteImmobilisation")]
        [DependOn("EstNonAmortissable")]
        [DependOn("GestionImmo")]
		public RightType NombreAnneeAmortissementRightType
		{
			get { return ViewHelper.BoolToRightType(ContratRules.PossibleSaisirZonesCriteresCalculAmortissement(this.GestionImmo, this.CompteImmobilisation, !this.EstNonAmortissable)); }
		}
		/// <summary>
		/// Same recalculation order as for the month count: prior depreciation first, then the
		/// plan.
		/// </summary>
		private static void NombreAnneeAmortissementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?> e)
		{
            ContratSaisieVisuelView currentEntityView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?>)e).EntityView;
            currentEntityView.RafraichirMontantAmortissementAnterieur();
            currentEntityView.MettreAJourPlanAmortissement();
		}
		/// <summary>
		/// Null is not validated, so the year count can be cleared without a violation; a value is
		/// checked only while CreationImmo is set.
		/// </summary>
		private static void NombreAnneeAmortissementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?> e)
		{
			ContratSaisieVisuelView contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?>)e).EntityView;
			if(e.ProposedValue.HasValue && contratSaisieVisuelView.CreationImmo)
			{
				BusinessResult result = null;
				ContratRules.VerifierNombreAnneesAmortissement(e.ProposedValue, !contratSaisieVisuelView.EstNonAmortissable, ref result);
				ViewHelper.MergeViolations(e.BusinessResult, result, contratSaisieVisuelView, NombreAnneeAmortissementProperty);
			}
		}
		[DependOn("ContratModifiable")]
        [DependOn("CompteImmobilisation")]
        [DependOn("EstNonAmortissable")]
        [DependOn("GestionImmo")]
		public RightType MontantAmortissementRightType
		{
			get { return ViewHelper.BoolToRightType(ContratRules.PossibleSaisirZonesCriteresCalculAmortissement(this.GestionImmo, this.CompteImmobilisation, !this.EstNonAmortissable)); }
		}
		/// <summary>
		/// Changing the depreciation amount changes what may already be depreciated, so prior
		/// depreciation is refreshed before the plan is rebuilt.
		/// </summary>
		private static void MontantAmortissementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> e)
		{
            ContratSaisieVisuelView currentEntityView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>)e).EntityView;
            currentEntityView.RafraichirMontantAmortissementAnterieur();
            currentEntityView.MettreAJourPlanAmortissement();
		}
		/// <summary>
		/// Only a non-null amount entered while CreationImmo is set goes through
		/// VerifierMontantAmortissement. Here the EstNonAmortissable flag is passed as it is, not
		/// negated.
		/// </summary>
		private static void MontantAmortissementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> e)
		{
			ContratSaisieVisuelView contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>)e).EntityView;
            if(e.ProposedValue.HasValue && contratSaisieVisuelView.CreationImmo)
			{
				BusinessResult result = null;
				ContratRules.VerifierMontantAmortissement(e.ProposedValue, contratSaisieVisuelView.EstNonAmortissable, ref result);
				ViewHelper.MergeViolations(e.BusinessResult, result, contratSaisieVisuelView, MontantAmortissementProperty);
			}
		}
		[DependOn("ContratModifiable")]
        [DependOn("CompteImmobilisation")]
        [DependOn("EstNonAmortissable")]
        [DependOn("GestionImmo")]
		public RightType DateDebutAmortissementRightType
		{
			get { return ViewHelper.BoolToRightType(ContratRules.PossibleSaisirZonesCriteresCalculAmortissement(this.GestionImmo, this.CompteImmobilisation, !this.EstNonAmortissable)); }
		}
		/// <summary>
		/// Sets the start date from code. A field that is locked but already holds a date can still
		/// be overwritten, including cleared to null, while a locked empty field stays empty.
		/// </summary>
		private void ValoriserDateDebutAmortissement(DateTime? dateDebutAmortissement)
		{
			if (ContratRules.PossibleSaisirZonesCriteresCalculAmortissement(this.GestionImmo, this.CompteImmobilisation, !this.EstNonAmortissable) || this.DateDebutAmortissement.HasValue)
			{
				#region Mantis 7963 - Plantage sur valorisation de date debut amortissement le 29 2 2016
				BusinessResult result = null;
				// The candidate date is checked against the realisation and acquisition dates. If
				// the check reports any violation, the assignment is skipped without an error and
				// the previous start date stays.
				ContratRules.VerifierDateDebutAmortissement(dateDebutAmortissement, this.DateRealisation, this.DateAcquisition, ref result);
				if (result == null || result.HasViolations() == false)
				{
					this.DateDebutAmortissement = dateDebutAmortissement;
				}

				#endregion
			}
		}
		/// <summary>
		/// The start date moves the depreciation window, so prior depreciation and then the plan
		/// are recomputed.
		/// </summary>
		private static void DateDebutAmortissementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
		{
            ContratSaisieVisuelView currentEntityView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>)e).EntityView;
            currentEntityView.RafraichirMontantAmortissementAnterieur();
            currentEntityView.MettreAJourPlanAmortissement();
		}
		/// <summary>
		/// A null start date is not checked. A value entered while CreationImmo is set is validated
		/// against DateRealisation and DateAcquisition, the same rule that
		/// ValoriserDateDebutAmortissement applies.
		/// </summary>
		private static void DateDebutAmortissementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
		{
            ContratSaisieVisuelView contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>)e).EntityView;

			if (e.ProposedValue.HasValue && contratSaisieVisuelView.CreationImmo)
			{
				BusinessResult result = null;
				ContratRules.VerifierDateDebutAmortissement(e.ProposedValue, contratSaisieVisuelView.DateRealisation, contratSaisieVisuelView.DateAcquisition, ref result);
				ViewHelper.MergeViolations(e.BusinessResult, result, contratSaisieVisuelView, DateDebutAmortissementProperty);
			}
		}
        /// <summary>
        /// This right uses a predicate that ignores EstNonAmortissable, so toggling the flag never
        /// locks the flag itself, while the criteria fields that depend on it switch on or off.
        /// </summary>
        [DependOn("ContratModifiable")]
        [DependOn("CompteImmobilisation")]
        [DependOn("GestionImmo")]
        public RightType EstNonAmortissableRightType
        {
            get { return ViewHelper.BoolToRightType(ContratRules.PossibleSaisirZonesCalculAmortissement(this.GestionImmo, this.CompteImmobilisation)); }
        }
        /// <summary>
        /// RafraichirValeursParDefautImmo runs first, so the two recalculations that follow work
        /// from the refreshed defaults.
        /// </summary>
        private static void EstNonAmortissableProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, bool> e)
        {
            ContratSaisieVisuelView currentEntityView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, bool>)e).EntityView;
            currentEntityView.RafraichirValeursParDefautImmo();
            currentEntityView.RafraichirMontantAmortissementAnterieur();
            currentEntityView.MettreAJourPlanAmortissement();
        }
		/// <summary>
		/// Same guard as the other setters, editable or already filled, but no rule check: the date
		/// is assigned as given.
		/// </summary>
		private void ValoriserDateAcquisition(DateTime? dateAcquisition)
		{
			if (ContratRules.PossibleSaisirZonesCalculAmortissement(this.GestionImmo, this.CompteImmobilisation) || this.DateAcquisition.HasValue)
			{
				this.DateAcquisition = dateAcquisition;
			}
		}
		private void ValoriserAmortissementsAnterieurs(decimal? amortissementsAnterieurs)
		{
			// Prior depreciation can be entered only when ContratRules allows it for the start
			// date relative to the first open exercise's start date and for the depreciable state.
			if (ContratRules.PossibleSaisirAnterieur(this.GestionImmo, this.CompteImmobilisation, this.DateDebutAmortissement, this.ModuleSaisie.DateDebutPremierExerciceOuvert, !this.EstNonAmortissable))
			{
				#region Mantis 8946 - Revoir l'affichage/calcul des règles en cas d'erreur
				BusinessResult result = null;
				// The amount is checked against EstAmortissementAnterieur and the depreciation
				// amount. Any violation makes the assignment a silent no-op.
				ContratRules.VerifierMontantAmortissementAnterieur(amortissementsAnterieurs, this.EstAmortissementAnterieur, this.MontantAmortissement, ref result);
				if (result == null || result.HasViolations() == false)
				{
					this.AmortissementsAnterieurs = amortissementsAnterieurs;
				}
				#endregion
			}
		}
		/// <summary>
		/// The new acquisition date is also offered as the depreciation start date through
		/// ValoriserDateDebutAmortissement. That call is skipped when start-date criteria are
		/// locked and empty, or when the date fails the start-date check, so the start date can
		/// stay unchanged.
		/// </summary>
		private static void DateAcquisitionProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
		{
			ContratSaisieVisuelView currentEntityView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>)e).EntityView;
			currentEntityView.ValoriserDateDebutAmortissement(((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>)e).CurrentValue);
            currentEntityView.MettreAJourPlanAmortissement();
		}
        #region Mantis 8946 - Revoir l'affichage/calcul des règles en cas d'erreur
        /// <summary>
        /// Depends on DateDebutAmortissement because the predicate compares it with
        /// ModuleSaisie.DateDebutPremierExerciceOuvert. That exercise date is not among the
        /// DependOn entries.
        /// </summary>
        [DependOn("ContratModifiable")]
        [DependOn("CompteImmobilisation")]
        [DependOn("EstNonAmortissable")]
        [DependOn("DateDebutAmortissement")]
        [DependOn("GestionImmo")]
        public RightType AmortissementsAnterieursRightType
        {
            get { return ViewHelper.BoolToRightType(ContratRules.PossibleSaisirAnterieur(GestionImmo, CompteImmobilisation, DateDebutAmortissement, ModuleSaisie.DateDebutPremierExerciceOuvert, !EstNonAmortissable)); }
        }

        #endregion
        /// <summary>
        /// Prior depreciation feeds the plan, so only the plan needs rebuilding here.
        /// </summary>
        private static void AmortissementsAnterieursProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> e)
        {
            ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>)e).EntityView.MettreAJourPlanAmortissement();
        }

        #region Mantis 8946 - Revoir l'affichage/calcul des règles en cas d'erreur
        /// <summary>
        /// Validates the proposed prior amount with the same rule as
        /// ValoriserAmortissementsAnterieurs, but only for non-null values while CreationImmo is
        /// set.
        /// </summary>
        private static void AmortissementsAnterieursProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> e)
        {
            ContratSaisieVisuelView contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>)e).EntityView;
            if (e.ProposedValue.HasValue && contratSaisieVisuelView.CreationImmo)
            {
                BusinessResult result = null;
                ContratRules.VerifierMontantAmortissementAnterieur(e.ProposedValue, contratSaisieVisuelView.EstAmortissementAnterieur, contratSaisieVisuelView.MontantAmortissement, ref result);
                // Violations are attached to e.Property, the property raising the event, instead
                // of a named static descriptor.
                ViewHelper.MergeViolations(e.BusinessResult, result, contratSaisieVisuelView, e.Property);
            }
		}
		#endregion
		#region P 2623
		/// <summary>
		/// The restatement option is offered only for depreciable assets: true exactly when
		/// EstNonAmortissable is false.
		/// </summary>
		[DependOn("EstNonAmortissable")]
		public bool SIGRetraiteEnabled
		{
			get
			{
				return !EstNonAmortissable;
			}
		}
        /// <summary>
        /// The coefficient needs both conditions. For example, a depreciable asset with SIGRetraite
        /// false gives false, so the coefficient field stays disabled.
        /// </summary>
        [DependOn("EstNonAmortissable")]
        [DependOn("SIGRetraite")]
        public bool CoefficientSIGRetraiteEnabled
        {
            get
            {
                return !EstNonAmortissable && SIGRetraite;
            }
        }
        /// <summary>
        /// Not guarded by CreationImmo: every non-null coefficient is checked.
        /// </summary>
        private static void CoefficientSIGRetraiteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> e)
        {
            var contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?>)e).EntityView;
            if (e.ProposedValue != null)
            {
                BusinessResult result = null;
                // The check is told the coefficient is managed only if the contract preference
                // GestionCoefficientSIG is true and SIGRetraite is ticked. A null preference
                // counts as false through GetValueOrDefault.
                ContratRules.VerifierCoefficientSIG(e.ProposedValue, Preference.ManagerPreferenceContrat.Instance.EntitePreference.GestionCoefficientSIG.GetValueOrDefault() && contratSaisieVisuelView.SIGRetraite, ref result);
                ViewHelper.MergeViolations<decimal?>(e.BusinessResult, result, contratSaisieVisuelView, CoefficientSIGRetraiteProperty);
            }
        }
		#endregion

		#region 2623 Travaux Divers
		#region PuissanceFiscale, NiceauCO2Emis, AssujettiTVTS, DatePremiereMiseCirculation
        /// <summary>
        /// Depends only on TypeBien, through its own predicate; the other vehicle fields share
        /// PossibleSaisirZoneTVTS.
        /// </summary>
        [DependOn("TypeBien")]
        public RightType AssujettiTVTSRightType
        {
            get { return ViewHelper.BoolToRightType(ContratRules.PossibleSaisirAssujettiTVTS(this.TypeBien)); ;}
        }
        [DependOn("TypeBien")]
        public RightType PuissanceFiscaleRightType
        {
            get { return ViewHelper.BoolToRightType(ContratRules.PossibleSaisirZoneTVTS(this.TypeBien)); }
        }
        /// <summary>
        /// A non-null fiscal power is checked against the asset type, the TVTS liability and the
        /// rent-deductibility capping. Null clears the field without a check.
        /// </summary>
        private static void PuissanceFiscaleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?> e)
        {
            var contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?>)e).EntityView;
            if (e.ProposedValue != null)
            {
                BusinessResult result = null;
                ContratRules.VerifierPuissanceFiscale(e.ProposedValue, contratSaisieVisuelView.TypeBien , contratSaisieVisuelView.AssujettiTVTS, contratSaisieVisuelView.PlafonnementDeductabiliteLoyers, ref result);
                ViewHelper.MergeViolations<int?>(e.BusinessResult, result, contratSaisieVisuelView, PuissanceFiscaleProperty);
            }
        }
        /// <summary>
        /// Same pattern as the fiscal power, with the CO2 level checked against the same three
        /// contract values.
        /// </summary>
        private static void NiveauCO2EmisProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?> e)
        {
            var contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?>)e).EntityView;
            if (e.ProposedValue != null)
            {
                BusinessResult result = null;
                ContratRules.VerifierNiveauCO2(e.ProposedValue, contratSaisieVisuelView.TypeBien, contratSaisieVisuelView.PlafonnementDeductabiliteLoyers, contratSaisieVisuelView.AssujettiTVTS, ref result);
                ViewHelper.MergeViolations<int?>(e.BusinessResult, result, contratSaisieVisuelView, NiveauCO2EmisProperty);
            }
        }

        /// <summary>
        /// Mantis 8784 - Définition plafond déplafonnement
        /// </summary>
        private static void NiveauCO2EmisProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?> e)
        {
            // The CO2 level feeds the retained depreciation ceiling, which is refreshed here. Any
            // non-null result from that refresh is passed to ModuleSaisie.ThrowBusinessResult,
            // whether or not it holds violations.
            var contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, int?>)e).EntityView;
            BusinessResult result = null;
            contratSaisieVisuelView.RafraichirPlafondAmortissementRetenu(ref result);
            if (result != null) contratSaisieVisuelView.ModuleSaisie.ThrowBusinessResult(result);
        }
        /// <summary>
        /// A new vehicle category changes the retained ceiling. The handler mirrors the CO2 one,
        /// with the same treatment of a non-null result.
        /// </summary>
        private static void CategorieVehiculeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, EnumCategorieVehicule> e)
        {
            var contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, EnumCategorieVehicule>)e).EntityView;
            BusinessResult result = null;
            contratSaisieVisuelView.RafraichirPlafondAmortissementRetenu(ref result);
            if (result != null) contratSaisieVisuelView.ModuleSaisie.ThrowBusinessResult(result);
        }

        /// <summary>
        /// Assignment from code follows the same guard as the other Valoriser methods: TVTS zone
        /// editable for TypeBien, or a date already present, and no violation from the check. The
        /// check also receives DateDebutAmortissement, so the first registration date is judged
        /// against the depreciation start.
        /// </summary>
        private void ValoriserDatePremiereMiseCirculationVP(DateTime? datePremiereMiseCirculationVP)
        {
            if (ContratRules.PossibleSaisirZoneTVTS(this.TypeBien) || this.DatePremiereMiseCirculationVP.HasValue)
            {
                BusinessResult result = null;
                ContratRules.VerifierDatePremiereMiseCirculation(datePremiereMiseCirculationVP, this.TypeBien, this.PlafonnementDeductabiliteLoyers, this.AssujettiTVTS, this.DateDebutAmortissement, ref result);
                if (result == null || result.HasViolations() == false)
                {
                    this.DatePremiereMiseCirculationVP = datePremiereMiseCirculationVP;
                }
            }
        }
        #endregion

        #region immatriculation
        /// <summary>
        /// Same guarded assignment for the registration date, checked only against TypeBien and
        /// AssujettiTVTS.
        /// </summary>
        private void ValoriserDateImmatriculation(DateTime? dateImmatriculation)
        {
            if (ContratRules.PossibleSaisirZoneTVTS(this.TypeBien) || this.DateImmatriculation.HasValue)
            {
                BusinessResult result = null;
                ContratRules.VerifierDateImmatriculation(dateImmatriculation, this.TypeBien, this.AssujettiTVTS, ref result);
                if (result == null || result.HasViolations() == false)
                {
                    this.DateImmatriculation = dateImmatriculation;
                }
            }
        }


        /// <summary>
        /// Same rule as ValoriserDatePremiereMiseCirculationVP, applied to user input. Null values
        /// skip it.
        /// </summary>
        private static void DatePremiereMiseCirculationVPProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            var contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>)e).EntityView;
            if (e.ProposedValue != null)
            {
                BusinessResult result = null;
                ContratRules.VerifierDatePremiereMiseCirculation(e.ProposedValue, contratSaisieVisuelView.TypeBien, contratSaisieVisuelView.PlafonnementDeductabiliteLoyers, contratSaisieVisuelView.AssujettiTVTS, contratSaisieVisuelView.DateDebutAmortissement, ref result);
                ViewHelper.MergeViolations<DateTime?>(e.BusinessResult, result, contratSaisieVisuelView, DatePremiereMiseCirculationVPProperty);
            }
        }
        /// <summary>
        /// Mantis 8784 - Définition plafond déplafonnement
        /// </summary>
        private static void DatePremiereMiseCirculationVPProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            var contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>)e).EntityView;
            // The ceiling is refreshed only when a date is set. Clearing the date leaves the
            // previously retained ceiling as it was.
            if (e.CurrentValue != null)
            {
                BusinessResult result = null;
                contratSaisieVisuelView.RafraichirPlafondAmortissementRetenu(ref result);
                if (result != null) contratSaisieVisuelView.ModuleSaisie.ThrowBusinessResult(result);
            }
        }
        /// <summary>
        /// Shares the TVTS-zone predicate with the fiscal power and the registration number, so all
        /// three lock and unlock together with TypeBien.
        /// </summary>
        [DependOn("TypeBien")]
        public RightType DateImmatriculationRightType
        {
            get { return ViewHelper.BoolToRightType(ContratRules.PossibleSaisirZoneTVTS(this.TypeBien)); ;}
        }
        /// <summary>
        /// Non-null dates only, validated with the same rule ValoriserDateImmatriculation uses.
        /// </summary>
        private static void DateImmatriculationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> e)
        {
            var contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?>)e).EntityView;
            if (e.ProposedValue != null)
            {
                BusinessResult result = null;
                ContratRules.VerifierDateImmatriculation(e.ProposedValue, contratSaisieVisuelView.TypeBien, contratSaisieVisuelView.AssujettiTVTS, ref result);
                ViewHelper.MergeViolations<DateTime?>(e.BusinessResult, result, contratSaisieVisuelView, DateImmatriculationProperty);
            }
        }
        [DependOn("TypeBien")]
        public RightType ImmatriculationRightType
        {
            get { return ViewHelper.BoolToRightType(ContratRules.PossibleSaisirZoneTVTS(this.TypeBien)); ; }
        }
        private static void ImmatriculationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, string> e)
        {
            var contratSaisieVisuelView = ((InputPropertyDescriptorEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, string>)e).EntityView;
            // Both null and empty strings skip the check, so clearing the registration number
            // never raises a violation.
            if (!string.IsNullOrEmpty(e.ProposedValue))
            {
                BusinessResult result = null;
                ContratRules.VerifierImmatriculation(e.ProposedValue, contratSaisieVisuelView.TypeBien, contratSaisieVisuelView.AssujettiTVTS, ref result);
                ViewHelper.MergeViolations<string>(e.BusinessResult, result, contratSaisieVisuelView, ImmatriculationProperty);
            }
        }
        #endregion
        #endregion




    }
}
