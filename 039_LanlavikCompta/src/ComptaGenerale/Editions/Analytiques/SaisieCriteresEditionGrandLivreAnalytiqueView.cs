/*
 * Binds a SaisieCriteresEditionGrandLivreAnalytique entity to the criteria-entry screen of the
 * analytic general ledger. It exposes two editable values: whether linked accounts are included,
 * and the sort type. It also exposes three read-only child views, one each for account selection,
 * account-interval selection and activity selection. Every property reads and writes through a
 * static descriptor whose constructor string must match the entity member name, so renaming a
 * property means renaming that string too. The instance descriptor at the end lets the base view
 * framework manage one-time initialization of the view.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles;
using Lanlavik.Compta.ComptaGenerale.Editions.SelectionActivites;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Analytiques
{
	/// <summary>
	/// Représente la vue de la saisie des critères pour l'édition de grand livre analytique
	/// </summary>
	public class SaisieCriteresEditionGrandLivreAnalytiqueView : CriteresEditionBaseView<SaisieCriteresEditionGrandLivreAnalytique>
	{
		/// <summary>
		/// Obtient ou définit la donnée gérant la saisie de la case ' Intégrer les comptes liés '
		/// </summary>
        public bool? DoitIntegrerComptesLies
        {
            // The value is read through DoitIntegrerComptesLiesProperty rather than a backing
            // field, so the value lives wherever the base view stores entity data. Because the
            // type is bool?, a null result is possible, and callers must handle it separately from
            // false.
            get { return this.GetValue(DoitIntegrerComptesLiesProperty); }
            // Writing goes through the same descriptor and nothing here checks the value, so null,
            // true and false are all stored as given.
            set { this.SetValue(DoitIntegrerComptesLiesProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le type de tri utilisé dans l'édition du grand livre analytique
        /// </summary>
        public CriteresTriGrandLivreAnalytique CriteresTri
        {
            // The sort type is read through CriteresTriProperty, whose descriptor is keyed by the
            // "CriteresTri" string on the entity.
            get { return this.GetValue(CriteresTriProperty); }
            // Any CriteresTriGrandLivreAnalytique value is passed straight to the descriptor
            // without a range check.
            set { this.SetValue(CriteresTriProperty, value); }
        }

        /// <summary>
        /// Obtient les données de sélection des comptes
        /// </summary>
        public CriteresEditionSelectionComptesView CriteresEditionsSelectionCpt
        {
            // The account-selection child view is obtained through the reference descriptor. There
            // is no setter, so to change the account criteria, edit this child's own properties
            // rather than replacing the child.
            get { return this.GetValue(CriteresEditionsSelectionCptProperty); }
        }

        /// <summary>
        /// Obtient les données de sélection des intervalles de comptes
        /// </summary>
        public CriteresEditionSelectionIntervallesComptesView CriteresEditionSelectionIntervallesCpt
        {
            // The account-interval child view works the same way: it comes from the reference
            // descriptor and is read-only here, so interval criteria are edited on the returned
            // view itself.
            get { return this.GetValue(CriteresEditionSelectionIntervallesCptProperty); }
        }

        /// <summary>
        /// Obtient les données de sélection des activités
        /// </summary>
        public CriteresEditionSelectionActivitesView CriteresEditionSelectionActivites
        {
            // The activity-selection child view also comes from a reference descriptor and is
            // read-only here. Its Initialized handler fills in the context dossier, the default
            // exercise, the first axis returned by the axis loader (only if the list is not empty)
            // and the decoupe preference (only when it has a value). That same handler collapses
            // the unassigned-activities option only when its owner type or parent-view type
            // matches the compte d'exploitation criteria.
            get { return this.GetValue(CriteresEditionSelectionActivitesProperty); }
        }

		/// <summary>
		/// ' Intégrer les comptes liés ' de CriteresEditionGrandLivreAnalytiqueView
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView, System.Nullable<bool>> DoitIntegrerComptesLiesProperty = new EntityValueProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView, System.Nullable<bool>>("DoitIntegrerComptesLies");

		/// <summary>
		/// Type de tri de CriteresEditionGrandLivreAnalytiqueView
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresTriGrandLivreAnalytique> CriteresTriProperty = new EntityValueProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.CriteresTriGrandLivreAnalytique>("CriteresTri");

		/// <summary>
		/// CriteresEditionsSelectionCpt de CriteresEditionGrandLivreAnalytiqueView
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView> CriteresEditionsSelectionCptProperty = new EntityReferenceProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView>("CriteresEditionsSelectionCpt");

		/// <summary>
		/// CriteresEditionSelectionIntervallesCpt de CriteresEditionGrandLivreAnalytiqueView
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes, CriteresEditionSelectionIntervallesComptesView> CriteresEditionSelectionIntervallesCptProperty = new EntityReferenceProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionIntervallesComptes, CriteresEditionSelectionIntervallesComptesView>("CriteresEditionSelectionIntervallesCpt");

		/// <summary>
		/// CriteresEditionSelectionActivites de CriteresEditionGrandLivreAnalytiqueView
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView> CriteresEditionSelectionActivitesProperty = new EntityReferenceProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView, global::Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionSelectionActivites, CriteresEditionSelectionActivitesView>("CriteresEditionSelectionActivites");

        /// <summary>
        /// Propriété permettant de gérer l'initialisation unique
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView> SaisieCriteresEditionGrandLivreAnalytiqueViewInstance = new EntityInstanceProperty<SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView>();
	}
}
