using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles;
using Lanlavik.Compta.ComptaGenerale.Editions.SelectionActivites;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Analytiques
{
	/// <summary>
	/// Représente la vue de la saisie des critères pour l'édition de balance analytique
	/// </summary>
	public class SaisieCriteresEditionBalanceAnalytiqueView : CriteresEditionBaseView<SaisieCriteresEditionBalanceAnalytique>
	{
		/// <summary>
		/// Obtient ou définit la donnée gérant la saisie de la case ' Intégrer les comptes liés '
		/// </summary>
        public bool? DoitIntegrerComptesLies
        {
            // Nullable to match a three-state check box. Any code reading this value must treat
            // null separately from false.
            get { return this.GetValue(DoitIntegrerComptesLiesProperty); }
            set { this.SetValue(DoitIntegrerComptesLiesProperty, value); }
        }

        /// <summary>
        /// Obtient les données de sélection des comptes
        /// </summary>
        public CriteresEditionSelectionComptesView CriteresEditionsSelectionCpt
        {
            // Read-only because the sub-view is a reference property built by the framework from
            // the criteria entity. Callers change its contents, never the reference itself.
            get { return this.GetValue(CriteresEditionsSelectionCptProperty); }
        }

        /// <summary>
        /// Obtient les données de sélection des intervalles de comptes
        /// </summary>
        public CriteresEditionSelectionIntervallesComptesView CriteresEditionSelectionIntervallesCpt
        {
            // Exposed alongside the account selection so that the screen can offer both individual
            // accounts and account ranges. Both sub-views are tied to the same criteria entity.
            get { return this.GetValue(CriteresEditionSelectionIntervallesCptProperty); }
        }

        /// <summary>
        /// Obtient les données de sélection des activités
        /// </summary>
        public CriteresEditionSelectionActivitesView CriteresEditionSelectionActivites
        {
            get { return this.GetValue(CriteresEditionSelectionActivitesProperty); }
        }

		/// <summary>
		/// ' Intégrer les comptes liés ' de SaisieCriteresEditionBalanceAnalytiqueView
		/// </summary>
		public static readonly EntityValueProperty<SaisieCriteresEditionBalanceAnalytique, SaisieCriteresEditionBalanceAnalytiqueView, System.Nullable<bool>> DoitIntegrerComptesLiesProperty = new EntityValueProperty<SaisieCriteresEditionBalanceAnalytique, SaisieCriteresEditionBalanceAnalytiqueView, System.Nullable<bool>>("DoitIntegrerComptesLies");


		/// <summary>
		/// CriteresEditionsSelectionCpt de SaisieCriteresEditionBalanceAnalytiqueView
		/// </summary>
		public static readonly EntityReferenceProperty<SaisieCriteresEditionBalanceAnalytique, SaisieCriteresEditionBalanceAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView> CriteresEditionsSelectionCptProperty = new EntityReferenceProperty<SaisieCriteresEditionBalanceAnalytique, SaisieCriteresEditionBalanceAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView>("CriteresEditionsSelectionCpt");

		/// <summary>
		/// CriteresEditionSelectionIntervallesCpt de SaisieCriteresEditionBalanceAnalytiqueView
		/// </summary>
		public static readonly EntityReferenceProperty<SaisieCriteresEditionBalanceAnalytique, SaisieCriteresEditionBalanceAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes, CriteresEditionSelectionIntervallesComptesView> CriteresEditionSelectionIntervallesCptProperty = new EntityReferenceProperty<SaisieCriteresEditionBalanceAnalytique, SaisieCriteresEditionBalanceAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes, CriteresEditionSelectionIntervallesComptesView>("CriteresEditionSelectionIntervallesCpt");

		/// <summary>
		/// CriteresEditionSelectionActivites de SaisieCriteresEditionBalanceAnalytiqueView
		/// </summary>
		public static readonly EntityReferenceProperty<SaisieCriteresEditionBalanceAnalytique, SaisieCriteresEditionBalanceAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView> CriteresEditionSelectionActivitesProperty = new EntityReferenceProperty<SaisieCriteresEditionBalanceAnalytique, SaisieCriteresEditionBalanceAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView>("CriteresEditionSelectionActivites");

        /// <summary>
        /// Propriété permettant de gérer l'initialisation unique
        /// </summary>
        public static readonly EntityInstanceProperty<SaisieCriteresEditionBalanceAnalytique, SaisieCriteresEditionBalanceAnalytiqueView> SaisieCriteresEditionBalanceAnalytiqueViewInstance = new EntityInstanceProperty<SaisieCriteresEditionBalanceAnalytique, SaisieCriteresEditionBalanceAnalytiqueView>();
	}
}
