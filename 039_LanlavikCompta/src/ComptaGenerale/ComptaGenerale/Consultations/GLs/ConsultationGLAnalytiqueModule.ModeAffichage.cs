/*
 * Declares the static view property descriptors of the analytic general-ledger consultation
 * module: value properties, each with a name string and in some cases a default value or options,
 * and command properties that bind static Execute handlers and, for most of them, CanExecute
 * handlers. The module's code and its view read and write state through these descriptors. It also
 * holds one private refresh helper and a delegate type for grid format-state setup.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data.FormatState;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
	public partial class ConsultationGLAnalytiqueModule : ConsultationGLModuleBase, IConsultationMvtUIIntegrationUnCompte, IConsultationMvtUIIntegration
	{
		/// <summary>
		/// The owner type is ConsultationGLModuleBase, not this class, so the value is declared
		/// against the base module. Its default is RightType.Update.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationGLModuleBase, RightType> ComposantGestionRightTypeProperty = new ViewValueProperty<ConsultationGLModuleBase, RightType>("ComposantGestionRightType", RightType.Update);

		/// <summary>
		/// The current display mode starts as ModeAffichageGLAnalytique.Analytique. It is owned by
		/// this module, unlike the two descriptors that are declared against
		/// ConsultationGLModuleBase.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, ModeAffichageGLAnalytique> ModeAffichageCourantProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, ModeAffichageGLAnalytique>("ModeAffichageCourant", ModeAffichageGLAnalytique.Analytique, ViewPropertyOptions.None);

		/// <summary>
		/// Refreshes the display without assigning a new mode to ModeAffichageCourant. It reruns
		/// the same handler that responds to mode changes.
		/// </summary>
		private void RafraichirModeAffichageGLAnalytique()
		{
			// The handler is called directly, with true as its argument, so the display can be
			// rebuilt even when the mode value is unchanged.
			OnModeAffichageGLAnalytiqueChanged(true);
		}

		/// <summary>
		/// No default value is passed for the full consultation period, only the name and
		/// ViewPropertyOptions.None.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, Periodes.Periode> PeriodeCompleteConsultationProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, Periodes.Periode>("PeriodeCompleteConsultation", ViewPropertyOptions.None);

		/// <summary>
		/// The closed state is a nullable bool, so it can hold no value as well as true or false.
		/// This descriptor uses the constructor without an options argument.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, bool?> EstModuleStockPeriodeCompleteConsultationClosProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, bool?>("EstModuleStockPeriodeCompleteConsultationClos");

		/// <summary>
		/// Starts as true, unlike the other bool descriptor in this file, which passes no default.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, bool> EstPossibleModifierGrilleProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, bool>("EstPossibleModifierGrille", true);

		/// <summary>
		/// Declared against ConsultationGLModuleBase, like ComposantGestionRightTypeProperty, so
		/// its owner type is the base module and not this class. No default value is given.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationGLModuleBase, EtatAffectationAnalytique> SelectionEtatAffectationAnalytiqueProperty = new ViewValueProperty<ConsultationGLModuleBase, EtatAffectationAnalytique>("SelectionEtatAffectationAnalytique", ViewPropertyOptions.None);

		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, bool> PossedeDroitStockApproProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, bool>("PossedeDroitStockAppro", ViewPropertyOptions.None);

		/// <summary>
		/// Holds the whole stock/supply GL parameter set. The next descriptor holds one line of
		/// that set, for a single account.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, Stocks.ParamStocksApproGL> ParamStockApproGLProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, Stocks.ParamStocksApproGL>("ParamStockApproGL", ViewPropertyOptions.None);

		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, Stocks.LigneParamStocksApproGL> LigneParamStocksApproGLCompteProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, Stocks.LigneParamStocksApproGL>("LigneParamStocksApproGLCompte", ViewPropertyOptions.None);

		/// <summary>
		/// An int counter with no default and no options argument. It is separate from the
		/// LigneParamStocksApproGL value it is named after.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, int> ChangementLigneParamStocksApproGLCompteProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, int>("ChangementLigneParamStocksApproGLCompte");

		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, string> FormatAssietteProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, string>("FormatAssiette", ViewPropertyOptions.None);

		/// <summary>
		/// Both average unit price descriptors are nullable decimals, so either can be left without
		/// a value. One is scoped globally and the other to the selection.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, decimal?> PUVentilationMoyenGlobalProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, decimal?>("PUVentilationMoyenGlobal", ViewPropertyOptions.None);

		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, decimal?> PUVentilationMoyenSelectionProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, decimal?>("PUVentilationMoyenSelection", ViewPropertyOptions.None);

		/// <summary>
		/// The account's normal direction defaults to SensMontant.Debit until another value is set.
		/// </summary>
		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, SensMontant> SensNormalCompteProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, SensMontant>("SensNormalCompte", SensMontant.Debit, ViewPropertyOptions.None);

		/// <summary>
		/// Both linked-account ids are nullable Guids, so a null value stands for "no linked
		/// account".
		/// </summary>
		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, Guid?> CompteLieStockMagasinIdProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, Guid?>("CompteLieStockMagasinId", ViewPropertyOptions.None);

		public static readonly ViewValueProperty<ConsultationGLAnalytiqueModule, Guid?> CompteLieStockEnCoursIdProperty = new ViewValueProperty<ConsultationGLAnalytiqueModule, Guid?>("CompteLieStockEnCoursId", ViewPropertyOptions.None);

		/// <summary>
		/// Each command descriptor binds a static Execute handler and a static CanExecute handler.
		/// The CanExecute handler decides whether the command is available.
		/// </summary>
		public static readonly ViewCommandProperty<ConsultationGLAnalytiqueModule> OuvrirRepartitionCommandProperty = new ViewCommandProperty<ConsultationGLAnalytiqueModule>("OuvrirRepartitionCommand", OuvrirRepartitionCommandProperty_Execute, OuvrirRepartitionCommandProperty_CanExecute);

		public static readonly ViewCommandProperty<ConsultationGLAnalytiqueModule> AffecterCentPourcEnMagasinCommandProperty = new ViewCommandProperty<ConsultationGLAnalytiqueModule>("AffecterCentPourcEnMagasinCommand", AffecterCentPourcEnMagasinCommandProperty_Execute, AffecterCentPourcEnMagasinCommandProperty_CanExecute);

		public static readonly ViewCommandProperty<ConsultationGLAnalytiqueModule> AffecterCentPourcEnCoursCommandProperty = new ViewCommandProperty<ConsultationGLAnalytiqueModule>("AffecterCentPourcEnCoursCommand", AffecterCentPourcEnCoursCommandProperty_Execute, AffecterCentPourcEnCoursCommandProperty_CanExecute);

		/// <summary>
		/// The three "cent pour cent" commands each have their own Execute/CanExecute pair, one for
		/// the magasin, en cours and consommé targets.
		/// </summary>
		public static readonly ViewCommandProperty<ConsultationGLAnalytiqueModule> AffecterCentPourcConsommeCommandProperty = new ViewCommandProperty<ConsultationGLAnalytiqueModule>("AffecterCentPourcConsommeCommand", AffecterCentPourcConsommeCommandProperty_Execute, AffecterCentPourcConsommeCommandProperty_CanExecute);

		/// <summary>
		/// Fusion and cancelling a fusion are separate commands, each with its own availability
		/// check.
		/// </summary>
		public static readonly ViewCommandProperty<ConsultationGLAnalytiqueModule> FusionnerCommandProperty = new ViewCommandProperty<ConsultationGLAnalytiqueModule>("FusionnerCommand", FusionnerCommandProperty_Execute, FusionnerCommandProperty_CanExecute);

		public static readonly ViewCommandProperty<ConsultationGLAnalytiqueModule> AnnulerFusionCommandProperty = new ViewCommandProperty<ConsultationGLAnalytiqueModule>("AnnulerFusionCommand", AnnulerFusionCommandProperty_Execute, AnnulerFusionCommandProperty_CanExecute);

		public static readonly ViewCommandProperty<ConsultationGLAnalytiqueModule> AjouterMvtLibreStockApproCommandProperty = new ViewCommandProperty<ConsultationGLAnalytiqueModule>("AjouterMvtLibreStockApproCommand", AjouterMvtLibreStockApproCommandProperty_Execute, AjouterMvtLibreStockApproCommandProperty_CanExecute);

		public static readonly ViewCommandProperty<ConsultationGLAnalytiqueModule> SupprimerMvtLibreStockCommandProperty = new ViewCommandProperty<ConsultationGLAnalytiqueModule>("SupprimerMvtLibreStockCommand", SupprimerMvtLibreStockCommandProperty_Execute, SupprimerMvtLibreStockCommandProperty_CanExecute);

		public static readonly ViewCommandProperty<ConsultationGLAnalytiqueModule> TransfertVersModuleStockCommandProperty = new ViewCommandProperty<ConsultationGLAnalytiqueModule>("TransfertVersModuleStockCommand", TransfertVersModuleStockCommandProperty_Execute, TransfertVersModuleStockCommandProperty_CanExecute);

		/// <summary>
		/// Only an Execute handler is passed here, so this command has no CanExecute handler of its
		/// own, unlike every other command in this file.
		/// </summary>
		public static readonly ViewCommandProperty<ConsultationGLAnalytiqueModule> RechercherEcritureMontantCommandProperty = new ViewCommandProperty<ConsultationGLAnalytiqueModule>("RechercherEcritureMontantCommand", RechercherEcritureMontantCommandProperty_Execute);

		/// <summary>
		/// The delegate signature takes the grid's ExtendedDataGridFormatState and returns nothing.
		/// A method that sets default columns on that state can therefore be passed around as a
		/// value.
		/// </summary>
		private delegate void DefinirColonnesFormatStateParDefautGrilleMvtsDelegate(ExtendedDataGridFormatState extendedDataGridFormatState);
	}
}
