/*
 * Drives a settlement screen for third-party due dates. It builds a default filter from the
 * dossier's fiscal years and account ranges, loads matching due dates through a streaming service,
 * then adds lot counts, the last generated number and account balances. Row commands (block,
 * change mode or account, mark as settled) commit each touched row, and a save sends only
 * committed rows before re-applying the filter. The generation, printing, cancellation and posting
 * commands save pending edits first, open a dialog, and mostly re-apply the filter when it reports
 * success. Lookups opened from the filter or a row get dossier and fiscal-year parameters from
 * handlers registered in the constructor, and derived classes supply the third-party type and its
 * account range number.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.ApplicationParametree.Preferences;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ArbreProcess;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Listes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Exceptions;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using ITiersService = Lanlavik.CFGIP.General.Tiers.ITiersService;
using Compte = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte;
using FiltreCompte = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.FiltreCompte;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
	/// <summary>
	/// Module de gestion d'un reglement de tiers
	/// </summary>
	public abstract class ReglementTiersModuleBase : COItemAvecFiltreModule<ReglementTiersUI, ReglementTiersUIView, FiltreReglementTiers, FiltreReglementTiersView>
	{
		#region Constantes
		/// <summary>
		/// Prefix for resource keys of this screen's messages; each use appends a key name, as in
		/// the confirmation and warning texts shown by the commands.
		/// </summary>
		const string RESX_Fenetre = "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersForm.";
		#endregion

		#region Champs privés
		/// <summary>
		/// Cache for the last open fiscal year of the dossier; it keeps its default value until
		/// DernierExerciceId succeeds in loading one.
		/// </summary>
		Guid _dernierExerciceId = Guid.Empty;

		// les états necessaires pour les impressions
		IdentifiantEtat _etatCheque = default;
		IdentifiantEtat _etatBilletAOrdre = default;
		IdentifiantEtat _etatLettreAcc = default;
		IdentifiantEtat _etatRecap = default;

		/// <summary>
		/// Each flag says whether the report chosen in the preferences was found among the
		/// available reports, and each code is the first part of the preference string, shown in
		/// the warning when the flag is false; both are set only by ControlerEtatEditionPreferences
		/// during initialisation.
		/// </summary>
		bool _estUtilisableEtatCheque;
		string _codeEtatCheque;
		bool _estUtilisableEtatBilletAOrdre;
		string _codeEtatBilletAOrdre;
		bool _estUtilisableEtatLettreAcc;
		string _codeEtatLettreAcc;
		bool _estUtilisableEtatRecap;
		string _codeEtatRecap; 
		#endregion

		#region Constructeurs
		/// <summary>
		/// Construit une instance de la classe <see cref="ReglementTiersModuleBase"/>
		/// </summary>
		protected ReglementTiersModuleBase()
		{
			EstGestionDernierFiltreApplique = true;

			// FormatText is set on the shared static property descriptor, and
			// SoldeCrediteurCompteReglementFormate reads it back when formatting the balance.
			SoldeCrediteurCompteReglementProperty.FormatText = ComptaViewHelper.FormatTextSoldeCrediteur;

			// Each lookup handler fills the lookup parameters when the lookup opens, so dossier
			// and fiscal year are taken from the filter or row at that moment rather than at
			// construction.
			CompteIntervalleLookupModule.LookupEvents[FiltreReglementTiersView.CompteDebutProperty].Initialize      += CompteIntervalleLookupModule_Initialize;
			CompteIntervalleLookupModule.LookupEvents[FiltreReglementTiersView.CompteFinProperty].Initialize        += CompteIntervalleLookupModule_Initialize;
			CompteLookupModule.LookupEvents[FiltreReglementTiersView.CompteReglementIdProperty].Initialize += CompteReglementLookupModuleFiltreReglementTiersView_Initialize;
			CompteLookupModule.LookupEvents[EcheanceReglementUIView.CompteReglementIdProperty].Initialize += CompteReglementLookupModuleEcheanceReglementUIView_Initialize;

			JournalIntervalleLookupModule.LookupEvents[FiltreReglementTiersView.ListeJournauxProperty].Initialize             += JournalIntervalleLookupModuleFiltreReglementTiersView_Initialize;
			JournalLookupModule.LookupEvents[EcheanceReglementUIView.JournalIdProperty].Initialize             += JournalLookupModuleEcheanceReglementUIView_Initialize;
			ModeReglementLookupModule.LookupEvents[FiltreReglementTiersView.ModeReglementIdProperty].Initialize     += ModeReglementLookupModuleFiltreReglementTiersView_Initialize;
			ModeReglementLookupModule.LookupEvents[EcheanceReglementUIView.ModeReglementIdProperty].Initialize     += ModeReglementLookupModuleEcheanceReglementUIView_Initialize;

			// Manager_SaveExecuted sends committed rows; after a successful save
			// Manager_AfterSaveExecuted re-applies the filter so the grid shows what was stored.
			Manager.SaveExecuted += Manager_SaveExecuted;
			Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;

			// Every scalar filter field shares one change handler; the journal list raises
			// ItemsChanged rather than Changed, so it has its own handler.
			FiltreReglementTiersView.CompteDebutProperty.Changed += ValeurFiltreProperty_Changed;
			FiltreReglementTiersView.CompteFinProperty.Changed += ValeurFiltreProperty_Changed;
			FiltreReglementTiersView.CompteReglementIdProperty.Changed += ValeurFiltreProperty_Changed;
			FiltreReglementTiersView.DateDebutEcheanceProperty.Changed += ValeurFiltreProperty_Changed;
			FiltreReglementTiersView.DateFinEcheanceProperty.Changed += ValeurFiltreProperty_Changed;
			FiltreReglementTiersView.DateDebutMouvementProperty.Changed += ValeurFiltreProperty_Changed;
			FiltreReglementTiersView.DateFinMouvementProperty.Changed += ValeurFiltreProperty_Changed;
			FiltreReglementTiersView.EcheanceSansCompteReglementProperty.Changed += ValeurFiltreProperty_Changed;
			FiltreReglementTiersView.ModeReglementIdProperty.Changed += ValeurFiltreProperty_Changed;
			FiltreReglementTiersView.TypeReglementProperty.Changed += ValeurFiltreProperty_Changed;
			FiltreReglementTiersView.ListeJournauxProperty.ItemsChanged += ListeJournauxProperty_ItemsChanged;

			// Starts with no settlement type; FaireApresChargerDonnees copies the filter's type
			// here after each load, and the row account lookups use it to choose the account
			// range.
			TypeReglementCourant = TypeReglement.Aucun;

			// Moving to another due date row recomputes the displayed balance for that row's
			// settlement account.
			ReglementTiersUIView.ListeEcheancesProperty.CurrentItemChange += ListeEcheancesProperty_CurrentItemChange;

			// Changing a row's settlement account recomputes the balance for the new account;
			// changing the grouping mode first asks to save pending edits and can be cancelled.
			EcheanceReglementUIView.CompteReglementIdProperty.Changed += CompteReglementIdProperty_Changed;
			ModeRegroupementProperty.Changing += ModeRegroupementProperty_Changing;
			ModeRegroupementProperty.Changed += ModeRegroupementProperty_Changed; 
		}
		#endregion

		#region Events
		/// <summary>
		/// Raised when rows must be regrouped, after a load and after the grouping mode changes;
		/// subscribers receive the current mode.
		/// </summary>
		public event EventHandler<ModeRegroupementEventArgs> InitialiserRegroupements;

		protected void OnInitialiserRegroupements()
		{
			// With no subscriber nothing happens; the event args carry the mode read at the moment
			// of the call.
			if (InitialiserRegroupements != null)
				InitialiserRegroupements(this, new ModeRegroupementEventArgs(ModeRegroupement));
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Third-party type handled by the derived module; it goes to the service calls and is
		/// mapped to the tiers role for the tiers lookup and the tiers form.
		/// </summary>
		protected abstract ReglementTypeTiers TypeTiersCible { get; }

		/// <summary>
		/// Donne le numéro de l'intervalle des comptes du type de tiers
		/// </summary>
		protected abstract Int16 NumeroIntervalleCompteTypeTiers { get; }

		/// <summary>
		/// Notifie au module et à la vue d'effectuer son initialisation
		/// </summary>
		public override void OnInitialized()
		{
			// Base initialisation runs first; the report preferences are then checked once, so the
			// printing commands know which reports they may use.
			base.OnInitialized();

			// Contrôle des états d'éditions sélectionnés dans les préférences
			ControlerEtatEditionPreferences();

			// Initialiser pour éviter le null sur les composants qui se lient à une collection 
			ReglementTiersUI affichageInitial = new ReglementTiersUI { ListeEcheances = new List<EcheanceReglementUI>() };

			// Remplir les deux données "globales" si possible, comme si on venait de lancer le filtre
			var businessGetNbLots = ServiceProviderHelper<IReglementService>.Instance.DonnerNbLotTotalEtNonComptabilises(DossierId, TypeTiersCible);
			// The service returns two counts: index 0 is the total number of lots, index 1 the
			// number not yet posted; on failure both keep their defaults and the commands gated on
			// them stay disabled.
			if (CheckBusinessResult(businessGetNbLots))
			{
				affichageInitial.NbLotsTotal = businessGetNbLots.Value[0];
				affichageInitial.NbLotsNonComptabilises = businessGetNbLots.Value[1];
			}

			// Set whether or not the count call succeeded, so bound controls see an empty list
			// rather than null.
			CurrentEntity = affichageInitial; 
		}
		#endregion

		#region Properties

		/// <summary>
		/// Each data provider is resolved through InstanceFor on every access instead of being held
		/// in a field.
		/// </summary>
		protected ExerciceDataProvider ExerciceDataProvider
		{
			get { return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
		}

		protected IntervallesDataProvider IntervallesDataProvider
		{
			get { return InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description); }
		}
		protected ModeReglementDataProvider ModeReglementDataProvider
		{
			get { return InstanceFor<ModeReglementDataProvider>(ModeReglementDataProvider.Description); }
		}
		protected CompteDataProvider CompteDataProvider
		{
			get { return InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
		}
		public EtatEditionQueryDataProvider EtatDataProvider
		{
			get { return InstanceFor<EtatEditionQueryDataProvider>(EtatEditionQueryDataProvider.Description); }
		}
		public RgltFrsPrefDataProvider ReglementFrsPreferenceDataProvider
		{
			get { return InstanceFor<RgltFrsPrefDataProvider>(RgltFrsPrefDataProvider.Description); }
		}

		/// <summary>
		/// Settlement type of the last loaded data; it decides which account range the row account
		/// lookups offer and which label LibelleNumeroTypeReglement shows.
		/// </summary>
		public TypeReglement TypeReglementCourant
		{
			get { return GetValue<TypeReglement>(TypeReglementCourantProperty); }
			set { SetValue(TypeReglementCourantProperty, value); }
		}

		/// <summary>
		/// True only when the filter's settlement type is transfer; it reads the live filter, not
		/// the last applied one.
		/// </summary>
		public bool PossedeDroitVirement => Filtres.TypeReglement == TypeReglement.Virement;
		/// <summary>
		/// Fills the lookup for the filter's account range bounds: dossier accounts in the fiscal
		/// year containing the filter's end movement date, limited to the derived module's range,
		/// with AutoriseSaisieInexistant set. DateFinMouvement must have a value when the lookup
		/// opens.
		/// </summary>
		private void CompteIntervalleLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			e.Params.Filtres.FiltreCompte.DossierId = DossierId;
			e.Params.Filtres.FiltreCompte.ExerciceId = DonnerExerciceFinMvtId(Filtres.DateFinMouvement.Value);
			e.Params.AutoriseSaisieInexistant = true;
			e.Params.Filtres.ListeIntervalleComptes = new List<Int16>();
			e.Params.Filtres.ListeIntervalleComptes.Add(NumeroIntervalleCompteTypeTiers);
		}

		/// <summary>
		/// The filter's settlement account lookup is limited to range 6 of financial accounts, in
		/// the fiscal year containing the filter's end movement date.
		/// </summary>
		private void CompteReglementLookupModuleFiltreReglementTiersView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			e.Params.Filtres.FiltreCompte.DossierId = DossierId;
			e.Params.Filtres.FiltreCompte.ExerciceId = DonnerExerciceFinMvtId(Filtres.DateFinMouvement.Value);

			e.Params.Filtres.ListeIntervalleComptes = new List<Int16>();
			e.Params.Filtres.ListeIntervalleComptes.Add(IntervalleRules.CodeInterv_6_ComptesFinanciers);
		}

		/// <summary>
		/// Journals offered in the filter belong to the dossier and the fiscal year of the filter's
		/// end date, and are limited to the Normale and AN entry classes.
		/// </summary>
		private void JournalIntervalleLookupModuleFiltreReglementTiersView_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
		{
			e.Params.Filtres.DossierId = DossierId;
			e.Params.Filtres.ExerciceId = DonnerExerciceFinMvtId(Filtres.DateFinMouvement.Value);
			e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture>();
			e.Params.Filtres.ListeClassesEcriture.Add(ClasseEcriture.Normale);
			e.Params.Filtres.ListeClassesEcriture.Add(ClasseEcriture.AN);
		}

		/// <summary>
		/// Payment modes for the filter are looked up in the fiscal year containing the filter's
		/// end movement date.
		/// </summary>
		private void ModeReglementLookupModuleFiltreReglementTiersView_Initialize(object sender, InitializeLookupModuleEventArgs<ModeReglementLookupParams> e)
		{
			e.Params.DossierId = DossierId;
			e.Params.ExerciceId = DonnerExerciceFinMvtId(Filtres.DateFinMouvement.Value);
		}
		#endregion
		/// <summary>
		/// For a row, the fiscal year comes from that row's own movement date and the account range
		/// from TypeReglementCourant; the sender is expected to be the row view, since the cast
		/// gives null for any other sender.
		/// </summary>
		private void CompteReglementLookupModuleEcheanceReglementUIView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			var echeanceView = sender as EcheanceReglementUIView;

			e.Params.Filtres.FiltreCompte.DossierId = DossierId;
			e.Params.Filtres.FiltreCompte.ExerciceId = DonnerExerciceFinMvtId(echeanceView.DateMouvement.Value);
			e.Params.Filtres.ListeIntervalleComptes = new List<Int16>() { ReglementTiersRules.DonnerIntervalleCompteReglement(TypeReglementCourant) };
		}

		/// <summary>
		/// Pour la modification de l'echeance, on autorise uniquement la modification sur l'exercice en cours
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ModifierCompteReglementLookupModuleEcheanceReglementUIView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			// Used only by ModifierCompteReglementCommand; fixing the fiscal year to
			// DernierExerciceId limits the choice to accounts of the last open fiscal year,
			// whatever the dates of the rows.
			e.Params.Filtres.FiltreCompte.DossierId = DossierId;
			e.Params.Filtres.FiltreCompte.ExerciceId = DernierExerciceId;
			e.Params.Filtres.ListeIntervalleComptes = new List<Int16>() { ReglementTiersRules.DonnerIntervalleCompteReglement(TypeReglementCourant) };
		}

		/// <summary>
		/// Journals for a row are those of the fiscal year containing that row's movement date; the
		/// sender is cast to the row view.
		/// </summary>
		private void JournalLookupModuleEcheanceReglementUIView_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
		{
			var echeanceView = sender as EcheanceReglementUIView;

			e.Params.Filtres.DossierId = DossierId;
			e.Params.Filtres.ExerciceId = DonnerExerciceFinMvtId(echeanceView.DateMouvement.Value);
		}

		/// <summary>
		/// The row's payment mode lookup follows the same rule, using the row's movement date to
		/// find the fiscal year.
		/// </summary>
		private void ModeReglementLookupModuleEcheanceReglementUIView_Initialize(object sender, InitializeLookupModuleEventArgs<ModeReglementLookupParams> e)
		{
			var echeanceView = sender as EcheanceReglementUIView;

			e.Params.DossierId = DossierId;
			e.Params.ExerciceId = DonnerExerciceFinMvtId(echeanceView.DateMouvement.Value);
		}

		/// <summary>
		/// Used by ParamFicheTiersCommand when an account matches several tiers: it lists tiers of
		/// the current row's account only, with the role fixed from TypeTiersCible, role selection
		/// off, hidden tiers excluded and ActiverGestionEtalon off.
		/// </summary>
		private void TiersLookupModuleEcheanceReglementUIView_Initialize(object sender, InitializeLookupModuleEventArgs<TiersLookupParams> e)
		{
			e.Params.CompteId = CurrentItem.ListeEcheances.CurrentItem.CompteId;
			e.Params.RoleTiers = ReglementTiersRules.DonnerCorrespondanceReglementTypeTiersVersEnumRoleTiers(TypeTiersCible);
			e.Params.EstSelectionRoleTiersPossible = false;
			e.Params.AfficherTiersMasques = false;
			e.Params.ActiverGestionEtalon = false;
		}

		/// <summary>
		/// Used by ModifierModeReglementCommand; payment modes are looked up in the last open
		/// fiscal year, like the account change.
		/// </summary>
		private void ModifierModeReglementLookupModuleEcheanceReglementUIView_Initialize(object sender, InitializeLookupModuleEventArgs<ModeReglementLookupParams> e)
		{
			e.Params.DossierId = DossierId;
			e.Params.ExerciceId = DernierExerciceId;
		}

		/// <summary>
		/// Read from the UI context on every access, so it follows whatever context the module is
		/// attached to.
		/// </summary>
		public Guid DossierId
		{
			get { return EntreeComptaUIContext.GetContext(this).DossierId; }
		}

		public Guid DernierExerciceId
		{
			get
			{
				// The load runs only while nothing is cached; a failed call or a dossier with no
				// open fiscal year leaves the field unset, so the load is retried on the next
				// access.
				if (_dernierExerciceId.IsNullOrEmpty())
				{
					var retour = ExerciceDataProvider.ChargerDernierExerciceOuvert(DossierId);
					if (CheckBusinessResult(retour))
					{
						if (retour.Value != null)
							_dernierExerciceId = retour.Value.Id;
					}
				}
				return _dernierExerciceId;
			}
		}

		/// <summary>
		/// Balances keyed by account id; MettreAJourDonneesComplementaires replaces the dictionary
		/// on each load, and it is null before the first load, which DonnerSoldeCompteTiers allows
		/// for.
		/// </summary>
		protected Dictionary<Guid, decimal?> DicSoldeComptes { get; private set; }


		/// <summary>
		/// Builds the filter in three layers: a bare filter with dossier, tiers type and empty
		/// journal list; the defaults derived from the fiscal years and the tiers account range;
		/// then any values saved by the view module.
		/// </summary>
		protected override FiltreReglementTiers CreerFiltreEntity()
		{
			FiltreReglementTiers retour = new FiltreReglementTiers
			{
				DossierId = DossierId,
				TypeTiersCible = TypeTiersCible,
				ListeJournaux = new List<String>()
			};

			var busExos = ExerciceDataProvider.ChargerListeExercice(DossierId);
			var busInterval = IntervallesDataProvider.CodeVersIntervalle(DossierId, NumeroIntervalleCompteTypeTiers);

			// If either the fiscal years or the account range fail to load, the bare filter is
			// returned and the module is put in a critical state.
			if (CheckBusinessResult(busExos) && CheckBusinessResult(busInterval))
			{
				retour = FiltreReglementTiersRules.InitialiserFiltreParDefaut(DossierId, busExos.Value, TypeTiersCible, busInterval.Value);

				// A null or empty dictionary means no saved view values, so the computed defaults
				// stay as they are.
				var dicoParDefaut = VueModule.DonnerFiltreParDefaut();

				if (dicoParDefaut != null && dicoParDefaut.Count > 0)
				{
					// Saved values refer to accounts and payment modes, so both lists are loaded
					// to resolve them, the accounts in the fiscal year containing the default end
					// movement date.
					var busComptes = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(DossierId, DonnerExerciceFinMvtId(retour.DateFinMouvement));
					var busModeRgl = InstanceFor<ModeReglementDataProvider>(ModeReglementDataProvider.Description).ChargerListeModeReglement(DossierId);
					if (CheckBusinessResult(busComptes) && CheckBusinessResult(busModeRgl))
					{
						// Also restores the grouping mode saved with the view; if either list
						// fails to load, neither the saved values nor the grouping mode are
						// applied.
						FiltreReglementTiersRules.CompleterFiltreAvecValeursVue(retour, dicoParDefaut, busComptes.Value, busModeRgl.Value, out ModeRegroupementTiers modeRegroup);

						ModeRegroupement = modeRegroup;
					}
				}
			}
			else
				IsCriticalState = true;
			return retour;
		}

		protected override void AppliquerFiltre()
		{
			// Validation runs only when the filter is not being edited, and a failed validation
			// stops the filter from being applied; while editing, the base method is called
			// directly.
			if (!Filtres.IsEditing)
			{
				if (Filtres.CheckBusinessResult(Filtres.Valider()))
					base.AppliquerFiltre();
			}
			else
				base.AppliquerFiltre();
		}

		/// <summary>
		/// Runs after every load: base processing, the closed-filter header, then the state the
		/// commands read, and finally a refresh of each command whose CanExecute depends on the
		/// loaded data.
		/// </summary>
		protected override void FaireApresChargerDonnees()
		{
			base.FaireApresChargerDonnees();
			DefinirLibelleEnteteFiltresFermes();
			// True when every row that has a settlement account shares the same one (see
			// DonnerUniqueCompteReglementId); no entity gives false.
			PossedeUnSeulCompteReglement = CurrentEntity != null ? DonnerUniqueCompteReglementId(CurrentEntity.ListeEcheances).HasValue : false;
			// Copied from the filter after the load, so row lookups and the number label follow
			// the data on screen.
			TypeReglementCourant = Filtres.TypeReglement;

			// A filter without payment mode gives a null account label.
			CompteModeReglement = DonnerCompteModeReglement(Filtres.DossierId, Filtres.ModeReglementId);

			AfficherGrandLivreCommand.Refresh();
			AnnulerReglementsCommand.Refresh();
			ComptabiliserCommand.Refresh();
			ParamFicheTiersCommand.Refresh();
			BloquerDebloquerEcheancesCommand.Refresh();
			ModifierModeReglementCommand.Refresh();
			ModifierCompteReglementCommand.Refresh();
			PasserAReglerCommand.Refresh();
		}

		#region Filtre

		protected override void VueModuleConstruireMainFormatState(object sender, MainFormatStateApresChargementEventArgs e)
		{
			base.VueModuleConstruireMainFormatState(sender, e);
			// si rien de reçu (première utilisation) on charge le format par défaut dans la vue
			if (e.FormatState == null)
			{
				e.FormatState = ReglementTiersFormatStateManager.DonnerFormatStateParDefaut();
			}
		}

		/// <summary>
		/// Builds the dictionary the view module stores, from the filter's editing copy so unsaved
		/// filter edits are included; if a load or the conversion fails, e.DictionnaireDonnees is
		/// left unset.
		/// </summary>
		protected override void VueModuleConstruireDonneesFiltre(object sender, ConstruireDonneesFiltreEventArgs e)
		{
			var entity = Filtres.UpdatingEntity;

			// Accounts are resolved in the fiscal year containing the edited end movement date,
			// matching what the filter lookups offered.
			var busComptes = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(DossierId, DonnerExerciceFinMvtId(entity.DateFinMouvement));
			var busModeRgl = InstanceFor<ModeReglementDataProvider>(ModeReglementDataProvider.Description).ChargerListeModeReglement(DossierId);
			if (CheckBusinessResult(busComptes) && CheckBusinessResult(busModeRgl))
			{
				var busDico = FiltreReglementTiersRules.ConstruireDicoVueModule(entity, busComptes.Value, busModeRgl.Value, ModeRegroupement);

				if (CheckBusinessResult(busDico))
				{
					e.DictionnaireDonnees = busDico.Value;
				}
			}
		}

		/// <summary>
		/// Reset order: the filter takes its defaults and saved values, the grouping goes back to
		/// per-tiers, and the filter is applied.
		/// </summary>
		protected override void VueModuleFaireApresReinitialiserVue(object sender, EventArgs e)
		{
			base.VueModuleFaireApresReinitialiserVue(sender, e);
			// Cette méthode permettra d'initialiser la vue avec les valeurs par défaut.
			Filtres.SetValues(CreerFiltreEntity(), true);

			// Setting the grouping goes through ModeRegroupementProperty_Changing, so pending
			// edits may be saved here, and a declined save keeps the previous grouping.
			ModeRegroupement = ModeRegroupementTiers.RegroupementParTiers;

			AppliquerFiltre();
		}

		/// <summary>
		/// Loading a stored view rebuilds the filter from the defaults and the saved values, then
		/// applies it at once.
		/// </summary>
		protected override void VueModuleChargerFiltreVue(object sender, ConstruireDonneesFiltreEventArgs e)
		{
			Filtres.SetValues(CreerFiltreEntity(), true);
			AppliquerFiltre();
		}

		#endregion

		/// <summary>
		/// Notifications of this type reach this module; Manager_SaveExecuted sends the same type
		/// after a successful save.
		/// </summary>
		protected override TypeMessageNotification TypesMessageAEcouter
		{
			get { return TypeMessageNotification.ValeursFiltreReglements; }
		}

		#region Properties View
		/// <summary>
		/// Account number of the filtered payment mode, set after each load by
		/// DonnerCompteModeReglement.
		/// </summary>
		public string CompteModeReglement
		{
			get { return GetValue<string>(CompteModeReglementProperty); }
			set { SetValue(CompteModeReglementProperty, value); }
		}

		/// <summary>
		/// Donne le libellé du type de règlement ainsi que le numéro généré pour le dernier lot
		/// </summary>
		[DependOn(nameof(CurrentItem) + "." + nameof(ReglementTiersUIView.DernierNumeroGenere))]
		[DependOn(nameof(TypeReglementCourant))]
		public string LibelleNumeroTypeReglement
		{
			// The label appears only once the last load returned a non-blank DernierNumeroGenere;
			// before that it is null.
			get
			{
				String retour = null;
				// Valeur initiale de suggestion du libellé (si ce n'est pas le premier lancement du filtre)
				if (CurrentItem != null && !String.IsNullOrWhiteSpace(CurrentItem.DernierNumeroGenere))
				{
					retour = ReglementTiersUIRules.ObtenirLibelleNumeroTypeReglement(TypeReglementCourant);
				}
				return retour;
			}
		}

		public Decimal? SoldeCrediteurCompteReglement
		{
			get { return GetValue<Decimal?>(SoldeCrediteurCompteReglementProperty); }
			set { SetValue(SoldeCrediteurCompteReglementProperty, value); }
		}

		[DependOn(nameof(SoldeCrediteurCompteReglement))]
		public string SoldeCrediteurCompteReglementFormate
		{
			// Null when no balance is known; otherwise formatted with the FormatText set in the
			// constructor and the current culture.
			get
			{
				if (SoldeCrediteurCompteReglement.HasValue)
				{
					return SoldeCrediteurCompteReglement.Value.ToString(SoldeCrediteurCompteReglementProperty.FormatText, CultureInfo.CurrentCulture);
				}
				return null;
			}
		}
		/// <summary>
		/// Set after each load from the rows' settlement accounts.
		/// </summary>
		public bool PossedeUnSeulCompteReglement
		{
			get { return GetValue<bool>(PossedeUnSeulCompteReglementProperty); }
			set { SetValue(PossedeUnSeulCompteReglementProperty, value); }
		}

		/// <summary>
		/// Set after each load by DefinirLibelleEnteteFiltresFermes.
		/// </summary>
		public string LibelleEnteteFiltresFermes
		{
			get { return GetValue<string>(LibelleEnteteFiltresFermesProperty); }
			set { SetValue(LibelleEnteteFiltresFermesProperty, value); }
		}

		/// <summary>
		/// Defaults to true through its property descriptor.
		/// </summary>
		public bool EstFiltresOuvert
		{
			get { return GetValue<bool>(EstFiltresOuvertProperty); }
			set { SetValue(EstFiltresOuvertProperty, value); }
		}

		/// <summary>
		/// Setting it goes through ModeRegroupementProperty_Changing, which can cancel the change,
		/// then ModeRegroupementProperty_Changed, which regroups the rows.
		/// </summary>
		public ModeRegroupementTiers ModeRegroupement
		{
			get { return GetValue<ModeRegroupementTiers>(ModeRegroupementProperty); }
			set { SetValue(ModeRegroupementProperty, value); }
		}
		#endregion

		#region Commandes Générales


		public ViewCommand BloquerDebloquerEcheancesCommand
		{
			get { return GetValue<ViewCommand>(BloquerDebloquerEcheancesCommandProperty); }
		}

		/// <summary>
		/// Enabled when rows exist and there is a current row or a selection.
		/// </summary>
		private static void BloquerDebloquerEcheancesCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			e.CanExecute = HaveCurrentItemOrSelectedItems(e);
		}

		private static void BloquerDebloquerEcheancesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// Aucune sélection => sélectionne le courant
			// La création de la valeur bloquée se fait direct à partir de la sélection courante et non pas des valeurs saisi en attente dans la vue #6104
			if (e.EntityView.CurrentItem.ListeEcheances.SelectedItems.IsNullOrEmpty())
			{
				// Without a selection, only the current row is changed, from its editing copy.
				var entiteeSourceUpdat = ReglementTiersUIRules.BloquerDebloquerUneEcheance(e.EntityView.CurrentItem.ListeEcheances.CurrentItem.UpdatingEntity);
				e.EntityView.CurrentItem.ListeEcheances.CurrentItem.SetValues(entiteeSourceUpdat, false);
			}
			// En procédural, foreach, car on modifie les datas, a passer en set-based
			else
			{
				var selection = e.EntityView.CurrentItem.ListeEcheances.SelectedItems;
				// The first selected row sets the direction: if it is blocked every selected row
				// is unblocked, otherwise every selected row is blocked. Example: rows blocked,
				// unblocked, blocked give refBloquee true, so all three end unblocked.
				var refBloquee = selection.First().EstBloquee.HasValue && selection.First().EstBloquee.Value;
				foreach (var item in selection)
				{
					var entiteeSourceUpdat = ReglementTiersUIRules.BloquerDebloquerUneEcheance(item.UpdatingEntity, !refBloquee);
					item.SetValues(entiteeSourceUpdat, false);
					// EndEdit commits each row, marking it Updated so Manager_SaveExecuted sends
					// it.
					item.EndEdit();
				}
			}
		}
		#endregion

		#region Echéances

		public ViewCommand ModifierModeReglementCommand
		{
			get { return GetValue<ViewCommand>(ModifierModeReglementCommandProperty); }
		}

		private static void ModifierModeReglementCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			e.CanExecute = HaveCurrentItemOrSelectedItems(e);
		}

		private static void ModifierModeReglementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			LookupHelper uneRecherche = LookupHelper.CreateHelper();
			// Opens a single-choice payment mode lookup; the handler attached on the next line
			// restricts it to the last open fiscal year.
			uneRecherche.KindId = "CO.Reglements.ModeReglementLookupKind";
			// on écoute l'évènement
			ModeReglementLookupModule.LookupEvents[uneRecherche].Initialize += e.EntityView.ModifierModeReglementLookupModuleEcheanceReglementUIView_Initialize;
			uneRecherche.IsMultiSelection = false;

			if (uneRecherche.ShowDialog() == DialogResult.OK && uneRecherche.SelectedKeys.Count > 0)
			{
				// The selected key is parsed as a Guid, and the mode is loaded before anything
				// changes on the rows.
				Guid valeurRenvoyee = Guid.Parse(uneRecherche.SelectedKeys[0].ToString());

				var busModeRgl = e.EntityView.ModeReglementDataProvider.ChargerModeReglement(e.EntityView.DossierId, valeurRenvoyee);

				if (e.EntityView.CheckBusinessResult(busModeRgl))
				{
					// True only when the mode carries an account, that account loads in the last
					// open fiscal year and the user confirms the message; it is passed to the row
					// rules along with the mode.
					var bloquerModifCompteId = e.EntityView.DemandeAutorisationModificationChangementCompteReglement(busModeRgl.Value);

					// Aucune sélection => sélectionne le courant
					// La création de la valeur bloquée se fait direct à partir de la sélection courante et non pas des valeurs saisi en attente dans la vue #6104
					if (e.EntityView.CurrentItem.ListeEcheances.SelectedItems.IsNullOrEmpty())
					{
						var entiteeSourceUpdat = ReglementTiersUIRules.ModifierModeEtCompteReglementEcheance(e.EntityView.CurrentItem.ListeEcheances.CurrentItem.UpdatingEntity, busModeRgl.Value, bloquerModifCompteId);
						e.EntityView.CurrentItem.ListeEcheances.CurrentItem.SetValues(entiteeSourceUpdat, false);
					}
					// En procédural, foreach, car on modifie les datas, a passer en set-based
					else
					{
						// Every selected row gets the same mode and confirmation flag and is
						// committed with EndEdit.
						foreach (var item in e.EntityView.CurrentItem.ListeEcheances.SelectedItems)
						{
							var entiteeSourceUpdat = ReglementTiersUIRules.ModifierModeEtCompteReglementEcheance(item.UpdatingEntity, busModeRgl.Value, bloquerModifCompteId);
							item.SetValues(entiteeSourceUpdat, false);
							item.EndEdit();
						}
					}
				}
			}
		}

		public ViewCommand ModifierCompteReglementCommand
		{
			get { return GetValue<ViewCommand>(ModifierCompteReglementCommandProperty); }
		}

		private static void ModifierCompteReglementCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			e.CanExecute = HaveCurrentItemOrSelectedItems(e);
		}

		private static void ModifierCompteReglementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			LookupHelper uneRecherche = LookupHelper.CreateHelper();
			// Opens a single-choice account lookup; its handler restricts it to the last open
			// fiscal year and to the range of the current settlement type.
			uneRecherche.KindId = "CO.Comptes.CompteLookupKind";
			// on écoute l'évènement
			CompteLookupModule.LookupEvents[uneRecherche].Initialize += e.EntityView.ModifierCompteReglementLookupModuleEcheanceReglementUIView_Initialize;
			uneRecherche.IsMultiSelection = false;

			if (uneRecherche.ShowDialog() == DialogResult.OK && uneRecherche.SelectedKeys.Count > 0)
			{
				// The chosen account id is applied to the selected rows, or to the current row
				// when none is selected; selected rows are committed with EndEdit.
				Guid valeurRenvoyee = Guid.Parse(uneRecherche.SelectedKeys[0].ToString());

				// Aucune sélection => sélectionne le courant
				// La création de la valeur bloquée se fait direct à partir de la sélection courante et non pas des valeurs saisi en attente dans la vue #6104
				if (e.EntityView.CurrentItem.ListeEcheances.SelectedItems.IsNullOrEmpty())
				{
					var entiteeSourceUpdat = ReglementTiersUIRules.ModifierCompteReglementEcheance(e.EntityView.CurrentItem.ListeEcheances.CurrentItem.UpdatingEntity, valeurRenvoyee);
					e.EntityView.CurrentItem.ListeEcheances.CurrentItem.SetValues(entiteeSourceUpdat, false);
				}
				// En procédural, foreach, car on modifie les datas, a passer en set-based
				else
				{
					foreach (var item in e.EntityView.CurrentItem.ListeEcheances.SelectedItems)
					{
						var entiteeSourceUpdat = ReglementTiersUIRules.ModifierCompteReglementEcheance(item.UpdatingEntity, valeurRenvoyee);
						item.SetValues(entiteeSourceUpdat, false);
						item.EndEdit();
					}
				}
			}
		}

		public ViewCommand PasserAReglerCommand
		{
			get { return GetValue<ViewCommand>(PasserAReglerCommandProperty); }
		}

		private static void PasserAReglerCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			e.CanExecute = HaveCurrentItemOrSelectedItems(e);
		}

		private static void PasserAReglerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// Nothing changes unless the user answers Yes; the quoted resource text for settling
			// is inserted into the confirmation message.
			if (DialogBox.ShowMessage(RESX_Fenetre + "ConfirmerReglerEcheances", MessageBoxButton.YesNo, "\"" + ApplicationResources.Instance.GetStringByLanguage(RESX_Fenetre + "Regler", CultureInfo.CurrentUICulture) + "\"") == MessageBoxResult.Yes)
			{
				// Aucune sélection => sélectionne le courant
				// La création de la valeur bloquée se fait direct à partir de la sélection courante et non pas des valeurs saisi en attente dans la vue #6104
				if (e.EntityView.CurrentItem.ListeEcheances.SelectedItems.IsNullOrEmpty())
				{
					var entiteeSourceUpdat = ReglementTiersUIRules.ReglerEcheance(e.EntityView.CurrentItem.ListeEcheances.CurrentItem.UpdatingEntity);
					e.EntityView.CurrentItem.ListeEcheances.CurrentItem.SetValues(entiteeSourceUpdat, false);
				}
				// En procédural, foreach, car on modifie les datas, a passer en set-based
				else
				{
					// Every selected row is marked settled through the rules and committed.
					foreach (var item in e.EntityView.CurrentItem.ListeEcheances.SelectedItems)
					{
						var entiteeSourceUpdat = ReglementTiersUIRules.ReglerEcheance(item.UpdatingEntity);
						item.SetValues(entiteeSourceUpdat, false);
						item.EndEdit();
					}
				}
			}
		}

		[DependOn(nameof(CurrentItem) + "." + nameof(ReglementTiersUIView.ListeEcheances) + ".SelectionState")]
		public ViewCommand GenererReglementsCommand
		{
			get { return GetValue<ViewCommand>(GenererReglementsCommandProperty); }
		}

		/// <summary>
		/// Unlike the other row commands, this one needs at least one selected row; a current row
		/// alone is not enough.
		/// </summary>
		private static void GenererReglementsCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			if (e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeEcheances != null && e.EntityView.CurrentItem.ListeEcheances.SelectedItems.Count > 0)
			{
				e.CanExecute = true;
			}
			else
			{
				e.CanExecute = false;
			}
		}

		private static void GenererReglementsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// On vérifie si des modifications sont à sauvegarder 
			// pour pouvoir utiliser les données modifiées dans les échéances
			//  sur le formulaire de Génération de règlements
			if (e.EntityView.SauvegarderSiModification())
			{
				// Vérifier la sélection des échéances avant de lancer la génération des règlements
				// On ne peut pas faire cette vérification dans la méthode CanExecute car rien n'est sélectionné au démarrage de la vue
				if (e.EntityView.CurrentItem.ListeEcheances.SelectedItems.Count == 0)
				{
					// With no selected row only a warning is shown and nothing is generated.
					DialogBox.Warning(RESX_Fenetre + "AvertissementSelectionEcheance");
				}
				else
				{
					// Echeances sélectionnées - on ne prend pas les échéances bloquées ou désactivées
					// Pas besoin de forcer le tri, car on envoie une liste qui peut être réordonnée par le user
					var lstEcheance = e.EntityView.CurrentItem.ListeEcheances.SelectedItems.
						Where(ent => ent.Entity.EstBloquee != true).
						Select(ent => ent.Entity)
						.ToList();

					// Blocked rows are dropped, and a null EstBloquee counts as not blocked. Every
					// check merges into this one result; the fiscal year error is added to it, so
					// the checks guarded by IsSuccess are skipped once it is present.
					var businessExo = new BusinessResult();
					// Vérifier si l'exercice est Actif, car on ne gère pas le lot et les mouvements dans un exercice non Actif
					var busExercice = e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(e.EntityView.DossierId, EntreeComptaUIContext.GetContext(e.EntityView).DateJour);
					businessExo.Merge(busExercice);
					if (businessExo.IsSuccess)
					{
						if (busExercice.Value == null || busExercice.Value.EtatExerciceId != EtatExercice.Ouvert)
						{
							businessExo.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.ExerciceNonActif");
						}
					}

					// Vérifier que le compte règlement soit unique
					businessExo.Merge(GenerationReglementTiersUIRules.VerifierCompteRgltUnique(lstEcheance));

					// Vérifier que tous les comptes règlements sont dans l'intervalle des comptes 
					Int16 numeroIntervalle = ReglementTiersRules.DonnerIntervalleCompteReglement(e.EntityView.Filtres.TypeReglement);
					// Loads the account range for the filter's settlement type; the per-row checks
					// below run only if no error has been merged so far, including the fiscal year
					// and uniqueness checks.
					var numIntervalle = e.EntityView.IntervallesDataProvider.CodeVersIntervalle(e.EntityView.DossierId, numeroIntervalle);
					businessExo.Merge(numIntervalle);
					if (businessExo.IsSuccess)
					{
						// Rows without a settlement account are skipped; the loop stops at the
						// first load failure or the first account outside the range, so at most
						// one range error is added.
						foreach (var echeance in lstEcheance)
						{
							if (echeance.CompteReglementId.HasValue)
							{
								var compte = e.EntityView.CompteDataProvider.ChargerCompteParId(e.EntityView.DossierId, echeance.ExerciceId, echeance.CompteReglementId.Value);
								businessExo.Merge(compte);
								if (!businessExo.IsSuccess)
								{
									break;
								}
								else
								{
									if (!IntervalleRules.EstDansIntervalle(compte.Value, numIntervalle.Value))
									{
										businessExo.AddError(BusinessErrorKindsCompta.Comptes.CompteNonCorrespondFiltre, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteNonPresentIntervallesAvecDetail", compte.Value.CompteInfosBase.Compte, numIntervalle.Value.Libelle);
										break;
									}
								}
							}
						}
						// Vérifier que la somme des montants des mouvements du tiers soit positive
						// On teste avant que les va update dans mvt (en Set-Based cf genereReglement), c'est pourquoi on récupère les datas saisis dans la vue
						businessExo.Merge(GenerationReglementTiersUIRules.VerifierSoldeParTiersPositif(e.EntityView.DossierId, lstEcheance, e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant, e.EntityView.InstanceFor<FournisseurDonneesParametresGeneraux>(FournisseurDonneesParametresGeneraux.Description)));
					}

					// Ouverture de la boite de dialogue
					if (e.EntityView.CheckBusinessResult(businessExo))
					{
						// The generation dialog gets the filter's tiers type, settlement type and
						// due date range together with the kept rows; both due date bounds must
						// have values.
						var paramGeneration = new ParamGenerationReglementTiers
						{
							DossierId = e.EntityView.DossierId,
							TypeTiersCible = e.EntityView.Filtres.TypeTiersCible,
							TypeReglement = e.EntityView.Filtres.TypeReglement,
							DateDebutEcheance = e.EntityView.Filtres.DateDebutEcheance.Value,
							DateFinEcheance = e.EntityView.Filtres.DateFinEcheance.Value,
							ListeEcheance = lstEcheance
						};
						var businessGeneration = UIFormProxy<GenerationReglementTiersFormProxy>.Instance.ShowModaleGeneration(paramGeneration);
						// A value returned by the dialog means generation happened, so the filter
						// is re-applied to show the new state.
						if (businessGeneration.HasValue)
							e.EntityView.AppliquerFiltre();
					}
				}
			}
		}
		#endregion

		#region Actions sur les imprimés

		#region Lettres de chèques

		public ViewCommand LettresChequeCommand
		{
			get { return GetValue<ViewCommand>(LettresChequeCommandProperty); }
		}

		private static void LettresChequeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// The flag comes from ControlerEtatEditionPreferences; when the preferred report is
			// not available, a warning naming the configured code is shown instead of printing.
			if (e.EntityView._estUtilisableEtatCheque)
			{
				// on vérifie si des modifications sont à sauvegarder pour cohérence avec ce qui est affiché dans le formulaire 
				// d'impression
				if (e.EntityView.SauvegarderSiModification())
					e.EntityView.LancerImpressionPourUnType(TypeImpressionReglementTiers.LettreCheque); // Déclencher l'impression
			}
			else
			{
				AfficherMessageBesoinPersonnalisation(e.EntityView._codeEtatCheque);
			}
		}
		#endregion

		#region Ordres de virements

		public ViewCommand VirementsCommand
		{
			get { return GetValue<ViewCommand>(VirementsCommandProperty); }
		}

		private static void VirementsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// on vérifie si des modifications sont à sauvegarder pour cohérence avec ce qui est affiché dans le formulaire 
			// d'impression
			if (e.EntityView.SauvegarderSiModification())
			{
				// The transfer dialog opens for the dossier and tiers type with no lot id; no
				// report availability check applies here.
				var paramGeneration = new ParamGenerationVirementRglTiersUI
				{
					DossierId = e.EntityView.DossierId,
					TypeTiersCible = e.EntityView.TypeTiersCible,
					LotReglementId = null
				};
				UIFormProxy<GenerationVirementRgltTiersFormProxy>.Instance.ShowDialog(paramGeneration, DialogHostButton.OK | DialogHostButton.Cancel);
			}
		}

		#endregion

		#region Lettres de traites
		public ViewCommand TraitesCommand
		{
			get { return GetValue<ViewCommand>(TraitesCommandProperty); }
		}

		/// <summary>
		/// Unlike the other letter commands, no preference flag is checked before printing.
		/// </summary>
		private static void TraitesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// on vérifie si des modifications sont à sauvegarder pour cohérence avec ce qui est affiché dans le formulaire 
			// d'impression
			if (e.EntityView.SauvegarderSiModification())
				e.EntityView.LancerImpressionPourUnType(TypeImpressionReglementTiers.LettreTraite); // Déclencher l'impression
		}
		#endregion

		#region Billets à ordre

		public ViewCommand BilletsAOrdreCommand
		{
			get { return GetValue<ViewCommand>(BilletsAOrdreCommandProperty); }
		}

		private static void BilletsAOrdreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// Same pattern as the cheque letters, with the promissory note report and its flag.
			if (e.EntityView._estUtilisableEtatBilletAOrdre)
			{
				// on vérifie si des modifications sont à sauvegarder pour cohérence avec ce qui est affiché dans le formulaire 
				// d'impression
				if (e.EntityView.SauvegarderSiModification())
					e.EntityView.LancerImpressionPourUnType(TypeImpressionReglementTiers.LettreBilletOrdre); // Déclencher l'impression
			}
			else
			{
				// Proposition d'une aide de type InfoBulle pour renseigner la propriété de personnalisation
				AfficherMessageBesoinPersonnalisation(e.EntityView._codeEtatBilletAOrdre);
			}
		}
		#endregion

		#region Annuler les règlements
		[DependOn(nameof(CurrentItem) + "." + nameof(ReglementTiersUIView.NbLotsTotal))]
		public ViewCommand AnnulerReglementsCommand
		{
			get { return GetValue<ViewCommand>(AnnulerReglementsCommandProperty); }
		}

		private static void AnnulerReglementsCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			// Le bouton AnnulerReglements doit être désactivé lorsqu’il n’y a aucun lot
			e.CanExecute = e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.NbLotsTotal > 0;
		}

		private static void AnnulerReglementsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// Only an OK result from the cancellation dialog re-applies the filter, which reloads
			// the rows and lot counts.
			if (e.EntityView.SauvegarderSiModification())
			{
				var param = new ParamAnnulationReglementTiers
				{
					DossierId = e.EntityView.DossierId,
					TypeTiersCible = e.EntityView.TypeTiersCible
				};

				if (UIFormProxy<AnnulationReglementsFormProxy>.Instance.ShowDialog(param) == DialogResult.OK)
				{
					e.EntityView.AppliquerFiltre();
				}
			}
		}
		#endregion

		#region Courrier d'accompagnement
		public ViewCommand CourrierAccompagnementCommand
		{
			get { return GetValue<ViewCommand>(CourrierAccompagnementCommandProperty); }
		}

		private static void CourrierAccompagnementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// Same pattern as the cheque letters, with the accompanying letter report.
			if (e.EntityView._estUtilisableEtatLettreAcc)
			{
				// on vérifie si des modifications sont à sauvegarder pour cohérence avec ce qui est affiché dans le formulaire 
				// d'impression
				if (e.EntityView.SauvegarderSiModification())
				{
					e.EntityView.LancerImpressionPourUnType(TypeImpressionReglementTiers.LettreAccompagnement); // Déclencher l'impression
				}
			}
			else
			{
				AfficherMessageBesoinPersonnalisation(e.EntityView._codeEtatLettreAcc);
			}
		}
		#endregion

		#region Récapitulatif des Règlements
		public ViewCommand RecapitulatifReglementsCommand
		{
			get { return GetValue<ViewCommand>(RecapitulatifReglementsCommandProperty); }
		}

		private static void RecapitulatifReglementsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// Same pattern as the cheque letters, with the summary report.
			if (e.EntityView._estUtilisableEtatRecap)
			{
				// on vérifie si des modifications sont à sauvegarder pour cohérence avec ce qui est affiché dans le formulaire 
				// d'impression
				if (e.EntityView.SauvegarderSiModification())
					e.EntityView.LancerImpressionPourUnType(TypeImpressionReglementTiers.ResumeReglement); // Déclencher l'impression
			}
			else
			{
				AfficherMessageBesoinPersonnalisation(e.EntityView._codeEtatRecap);
			}
		}
		#endregion

		#endregion

		#region Comptabiliser

		public ViewCommand ComptabiliserCommand
		{
			get { return GetValue<ViewCommand>(ComptabiliserCommandProperty); }
		}

		private static void ComptabiliserCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			// Enabled only while the last load reported lots not yet posted;
			// FaireApresChargerDonnees refreshes it after each load.
			e.CanExecute = e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.NbLotsNonComptabilises > 0;
		}

		private static void ComptabiliserCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			if (e.EntityView.SauvegarderSiModification())
			{
				// The posting dialog carries the collaborator code from the default context; the
				// filter is re-applied only on OK.
				ContexteInformationBase<ParamGenerationEcritureReglementUI> uneDonnee = new ContexteInformationBase<ParamGenerationEcritureReglementUI>(new ParamGenerationEcritureReglementUI
				{
					ReglementTypeTiers = e.EntityView.TypeTiersCible,
					DossierId = e.EntityView.DossierId,
					Collaborateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur
				});

				if (UIFormProxy<GenerationEcritureReglementFormProxy>.Instance.ShowDialog(uneDonnee) == DialogResult.OK)
				{
					e.EntityView.AppliquerFiltre();
				}
			}
		}
		#endregion

		#region Afficher le grand livre

		public ViewCommand AfficherGrandLivreCommand
		{
			get { return GetValue<ViewCommand>(AfficherGrandLivreCommandProperty); }
		}

		private static void AfficherGrandLivreCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			// Needs a non-empty row list with a current row, whose account and movement the ledger
			// opens on.
			e.CanExecute = e.EntityView.CurrentItem != null &&
							!e.EntityView.CurrentItem.ListeEcheances.IsNullOrEmpty() &&
							e.EntityView.CurrentItem.ListeEcheances.CurrentItem != null;
		}

		private static void AfficherGrandLivreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// Rights are checked when the command runs, not in CanExecute, so a user without the
			// right gets an error message instead of a disabled command.
			if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre))
			{
				// The ledger opens on the current row's account over the filter's movement dates,
				// with the row's movement preselected.
				UIFormProxy<ConsultationGLFormProxy>.Instance.Show(new ContexteInformationGL(

						new ContexteConsultationGL
						{
							Compte = e.EntityView.CurrentItem.ListeEcheances.CurrentItem.Compte.CompteInfosBase.Compte,
							DateDebutConsultation = e.EntityView.Filtres.DateDebutMouvement,
							DateFinConsultation = e.EntityView.Filtres.DateFinMouvement,
							IdMouvementSelectionne = e.EntityView.CurrentItem.ListeEcheances.CurrentItem.MouvementId
						})
					);
			}
			else
				Lanlavik.Windows.DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.MsgErreurDroit", MessageBoxButton.OK);
		}

		#endregion

		#region Paramétrer le mode de réglement

		public ViewCommand ParamModeReglementCommand
		{
			get { return GetValue<ViewCommand>(ParamModeReglementCommandProperty); }
		}

		private static void ParamModeReglementCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			e.CanExecute = true;
		}

		private static void ParamModeReglementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
		}

		#endregion

		#region Afficher la fiche tiers

		public ViewCommand ParamFicheTiersCommand
		{
			get { return GetValue<ViewCommand>(ParamFicheTiersCommandProperty); }
		}

		private static void ParamFicheTiersCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			e.CanExecute = e.EntityView != null &&
							e.EntityView.CurrentItem != null &&
							!e.EntityView.CurrentItem.ListeEcheances.IsNullOrEmpty() &&
							e.EntityView.CurrentItem.ListeEcheances.CurrentItem != null;
		}

		private static void ParamFicheTiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			Guid? idTiers = null;

			// Looks up the tiers attached to the current row's account for the target role; the
			// second argument is true unless the application runs in Central mode.
			var busTiers = ServiceProviderHelper<ITiersService>.Instance.ObtenirListeTiersIdNumeroCompte(
											e.EntityView.DossierId,
											ApplicationHelper.ModeFonctionnement != Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Central,
											e.EntityView.CurrentItem.ListeEcheances.CurrentItem.Compte.CompteInfosBase.Compte,
											ReglementTiersRules.DonnerCorrespondanceReglementTypeTiersVersEnumRoleTiers(e.EntityView.TypeTiersCible),
											false);
			// S'il ya des tiers correspondant à au moins un des TypeTiersCible
			// alors on associe le mode de fonctionnement en le checkant
			if (e.EntityView.CheckBusinessResult(busTiers) && busTiers.Value.Count > 0)
			{
				// Several matches: the user picks one in a lookup limited to the account's tiers,
				// and cancelling leaves idTiers null so nothing opens.
				if (busTiers.Value.Count > 1)
				{
					// affichage d'une fenetre pour chercher le tiers.
					LookupHelper uneRecherche = LookupHelper.CreateHelper();
					uneRecherche.KindId = "CO.TiersPartenaires.TiersLookupKind";
					// on écoute l'évènement
					TiersLookupModule.LookupEvents[uneRecherche].Initialize += e.EntityView.TiersLookupModuleEcheanceReglementUIView_Initialize;
					uneRecherche.IsMultiSelection = false;

					if (uneRecherche.ShowDialog() == DialogResult.OK && uneRecherche.SelectedKeys.Count > 0)
					{
						idTiers = new Guid(uneRecherche.SelectedKeys[0].ToString());
					}
				}
				else // un tiers on prend la premiere occurence/valeur (les tiers)
				{
					// Exactly one match here, so Single returns its key.
					idTiers = busTiers.Value.Keys.Single();
				}

				// The tiers form opens in the target role only when a tiers id was found.
				if (!idTiers.IsNullOrEmpty())
				{
					// Appel de l'ecran de modification de fiche tiers
					var contexte = new ContexteInformationTiersCO(new TiersCOParam() { Role = ReglementTiersRules.DonnerCorrespondanceReglementTypeTiersVersEnumRoleTiers(e.EntityView.TypeTiersCible), TiersId = idTiers.Value });
					UIFormProxy<SaisieTiersCOFormProxy>.Instance.Show(contexte);
				}
			}
		}
		#endregion

		#region Ouvrir la modification de l'ecriture

		public ViewCommand OuvrirModificationEcritureCommand
		{
			get { return GetValue<ViewCommand>(OuvrirModificationEcritureCommandProperty); }
		}

		private static void OuvrirModificationEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			// Needs a current row; Execute checks the same conditions again before opening the
			// entry editor on the row's entry and movement.
			e.CanExecute = e.EntityView.CurrentItem != null &&
							e.EntityView.CurrentItem.ListeEcheances != null &&
							e.EntityView.CurrentItem.ListeEcheances.CurrentItem != null;
		}

		private static void OuvrirModificationEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// On appelle la méthode primaire static qui prendra en compte la possibilité d'une forme déjà ouverte,
			// le message en cas de changement de dossier (mode ASP), et la bonne initialisation des paramètres
			if (e.EntityView.CurrentItem != null &&
							e.EntityView.CurrentItem.ListeEcheances != null &&
							e.EntityView.CurrentItem.ListeEcheances.CurrentItem != null)
				SaisieEcrituresFormManager.ShowModification(e.EntityView.DossierId, e.EntityView.CurrentItem.ListeEcheances.CurrentItem.EcritureId, e.EntityView.CurrentItem.ListeEcheances.CurrentItem.MouvementId, e.EntityView);
		}
		#endregion

		#region Rechercher ecriture par montant

		public ViewCommand RechercherEcritureParMontantCommand
		{
			get { return GetValue<ViewCommand>(RechercherEcritureParMontantCommandProperty); }
		}

		private static void RechercherEcritureParMontantCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.RechercheEcriture))
			{
				// With no rows a message replaces the search; the search context comes from
				// ObtenirContexteRechEcritureParMontant.
				if (e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeEcheances.Count > 0)
				{
					ContexteInformationRechEcri contexte = new ContexteInformationRechEcri(e.EntityView.ObtenirContexteRechEcritureParMontant());
					UIFormProxy<ConsultationRechEcriFormProxy>.Instance.Show(contexte);
				}
				else
					DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.MsgAucunMouvementRecherche", MessageBoxButton.OK);
			}
			else
				DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.MsgErreurDroit", MessageBoxButton.OK);
		}
		#endregion

		#region Ouvrir Balance
		public ViewCommand OuvrirBalanceCommand
		{
			get { return GetValue<ViewCommand>(OuvrirBalanceCommandProperty); }
		}

		private static void OuvrirBalanceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// The balance opens without any context from this screen.
			if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationBalance))
				UIFormProxy<ConsultationBalanceFormProxy>.Instance.Show();
			else
				DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.MsgErreurDroit", MessageBoxButton.OK);
		}
		#endregion

		#region ouvrir le journal

		public ViewCommand OuvrirJournalCommand
		{
			get { return GetValue<ViewCommand>(OuvrirJournalCommandProperty); }
		}

		private static void OuvrirJournalCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationJournaux))
			{
				// On ouvre le Formulaire "Consultation par journal" sur le journal de l'échéance courante.
				if (e.EntityView != null
					&& e.EntityView.CurrentItem != null
					&& e.EntityView.CurrentItem.ListeEcheances != null
					&& e.EntityView.CurrentItem.ListeEcheances.CurrentItem != null)
				{

					// Renseignement du ContexteInformationJnl attendu en paramétre
					DateTime? dateDt = e.EntityView.Filtres.DateDebutMouvement;
					DateTime? dateFin = e.EntityView.Filtres.DateFinMouvement;

					// The journal is loaded with the default context's dossier, in the fiscal year
					// of the current row, and opens over the filter's movement dates.
					BusinessResult<Journal> busJournal = e.EntityView.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.CurrentItem.ListeEcheances.CurrentItem.ExerciceId, e.EntityView.CurrentItem.ListeEcheances.CurrentItem.JournalId);
					e.EntityView.CheckBusinessResult(busJournal);
					// A failed load has already been reported by CheckBusinessResult, and a
					// journal that is not found opens nothing.
					if (busJournal.IsSuccess && busJournal.Value != null)
					{
						ContexteInformationJnl contexteJnl = new ContexteInformationJnl(
							new ContexteConsultationJnl
							{
								Journal = busJournal.Value.Code,
								DateDtConsultation = dateDt,
								DateFinConsultation = dateFin,
							});

						UIFormProxy<ConsultationJournalFormProxy>.Instance.Show(contexteJnl);
					}
				}
				else
				{
					// Shown when there is no current row to take a journal from.
					DialogBox.ShowMessage(RESX_Fenetre + "MsgAucunJnlSpecifie", MessageBoxButton.OK);
				}
			}
			else
				DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.MsgErreurDroit", MessageBoxButton.OK);
		}

		#endregion Ouvrir le journal

		#region Paramètre états d'éditions
		public ViewCommand ParametresEditionsCommand
		{
			get { return GetValue<ViewCommand>(ParametresEditionsCommandProperty); }
		}

		private static void ParametresEditionsCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ReglementTiersModuleBase> e)
		{
			// Opens the settings tree on the third-party settlement section, built for the default
			// context's dossier.
			ContexteArbreReglementsTiers uneDonnee = ContexteArbreReglementsTiersUIRules.ConstruireContexteReglementTier(EntreeComptaUIContext.DefaultContext.DossierId);
			ArbreProcessReglementsTiersProxyManager.Instance.OuvrirArbre(uneDonnee, ArbreProcessProxyManager.MENUREGLEMENTSTIERS);
		}
		#endregion

		#region Overrides

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Only rows in Updated are sent; rows that were never committed with EndEdit are
			// not saved.
			var echeancesAEnregistrer = CurrentItem.ListeEcheances.Where(ech => ech.UpdatesPendingState == UpdatesPendingState.Updated).Select(ech => ech.UpdatingEntity);
			// Committed rows are converted to due date entities for the dossier; e.Success tells
			// the save manager whether the service call succeeded.
			var echeancesEntity = ReglementTiersUITransformation.TransformerListReglementTiersUIEnEcheances(echeancesAEnregistrer, DossierId);

			var business = ServiceProviderHelper<IReglementService>.Instance.EnregistrerEcheancesReglement(echeancesEntity);

			e.Success = CheckBusinessResult(business);

			// On success a notification of the type this module listens to is queued and sent at
			// once, so every listening screen learns that settlement filter values changed.
			if (e.Success)
			{
				// On envoie une notification pour informer le record que des filtres ont changé!
				NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ValeursFiltreReglements);

				NotificationManager.EnvoyerMessages();
			}
		}

		/// <summary>
		/// Runs only after a successful save; a failed save does not re-apply the filter.
		/// </summary>
		private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Après l'enregistrement, on relance l'application du filtre
			if (e.Success)
				AppliquerFiltre();
		} 
		#endregion

		#region Commandes Sur les échéances
		private void ListeJournauxProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<string> e)
		{
			// Journal list edits count as a filter change, so the notification that the filter is
			// being edited is shown.
			AfficherNotificationFiltreEnModification();
		}

		/// <summary>
		/// Notifie l'event sur le changement de ligne d'échéance
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ListeEcheancesProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<EcheanceReglementUIView> e)
		{
			// Uses the settlement account of the new current row.
			MettreAJourSoldeCompteReglement();
		}

		/// <summary>
		/// Met à jour le solde du compte de règlement
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CompteReglementIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcheanceReglementUI, EcheanceReglementUIView, Guid?> e)
		{
			// Passes the new value with baseCurrentItem false, so a cleared account is computed as
			// no account instead of falling back to the current row.
			MettreAJourSoldeCompteReglement(false, e.CurrentValue);
		}

		#endregion

		#region Filtre

		private void ModeRegroupementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ReglementTiersUI>, ReglementTiersModuleBase, ModeRegroupementTiers> e)
		{
			// Pending edits must be saved before regrouping; if the save is declined or fails, the
			// new grouping value is cancelled.
			e.CancelValue = !SauvegarderSiModification();
		}

		private void ModeRegroupementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ReglementTiersUI>, ReglementTiersModuleBase, ModeRegroupementTiers> e)
		{
			if (e.EntityView != null && e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeEcheances != null)
			{
				// The wait status is shown, and the list refresh is deferred until every
				// subscriber has regrouped, so the grid refreshes once.
				Lanlavik.Wait.ShowWaitStatus();
				using (e.EntityView.CurrentItem.ListeEcheances.DeferRefresh())
				{
					OnInitialiserRegroupements();
				}
			}
		}
		#endregion

		#region Méthodes privées
		protected override void CancelEditInternal()
		{
			// Cancelling restores the row values, so the balance label is recomputed from the
			// restored current row.
			base.CancelEditInternal();
			// Reset du label du solde du compte, cf #6156 §20 (Alt+A qui n'appelle pas le LostFocus sur le compte de règlement)
			MettreAJourSoldeCompteReglement();
		}

		/// <summary>
		/// Builds the header shown when the filter panel is closed, from the last applied filter
		/// and, when that filter names a settlement account, the account loaded in the fiscal year
		/// of its end movement date.
		/// </summary>
		private void DefinirLibelleEnteteFiltresFermes()
		{
			BusinessResult businessResult = new BusinessResult();
			Compte compteReglement = null;

			string libelleEnteteFiltre = null;

			if (Filtres != null)
			{
				// Without a settlement account in the filter, the label is built with a null
				// account.
				if (DernierFiltreApplique.CompteReglementId.HasValue)
				{
					// charger le compte correspondant au dernier filtre T2675 sur l'exercice de la date fin du dernier filtre appliqué
					var business = ExerciceDataProvider.ChargerExerciceParDate(DossierId, DernierFiltreApplique.DateFinMouvement);

					businessResult.Merge(business);
					if (businessResult.IsSuccess && business.Value != null)
					{
						var businessCompte = CompteDataProvider.ChargerCompteParId(DossierId, business.Value.Id, DernierFiltreApplique.CompteReglementId.Value);

						businessResult.Merge(businessCompte);
						if (businessResult.IsSuccess && businessCompte.Value != null)
						{
							compteReglement = businessCompte.Value;
						}
					}
				}

				// Any merged error is reported and leaves the label null; a null Filtres also
				// gives null.
				if (CheckBusinessResult(businessResult))
					libelleEnteteFiltre = ReglementTiersUIRules.ObtenirLibelleEnteteFiltresFermes(DernierFiltreApplique, compteReglement);
			}

			LibelleEnteteFiltresFermes = libelleEnteteFiltre;
		}

		/// <summary>
		/// Charger les données de l'entête de la forme
		/// </summary>
		protected override void ChargerDonneesInterne()
		{
			Lanlavik.Wait.ShowWaitStatus();

			BusinessResult<ReglementTiersUI> retour = new BusinessResult<ReglementTiersUI>();
			// Loads through the streaming service with the last applied filter; the using block
			// disposes the stream once the UI entity is built.
			using (var data = ServiceProviderHelper<IReglementStreamingService>.Instance.ChargerReglementTiers(DernierFiltreApplique))
			{
				if (CheckBusinessResult(data.Br))
					retour = ReglementTiersUITransformation.CreerReglementTiersUI(data);
			}

			// On success, complement loading, entity assignment, complement update and regrouping
			// run inside one deferred refresh; a failed load leaves no entity.
			if (CheckBusinessResult(retour) && retour.Value != null)
			{
				using (DeferRefresh())
				{
					// The complement is loaded from the raw entity before assignment, and
					// MettreAJourDonneesComplementaires reads CurrentItem, so it must come after
					// CurrentEntity is set.
					var complement = ChargerDonneesComplementaires(retour.Value);
					CurrentEntity = retour.Value;
					MettreAJourDonneesComplementaires(complement);
					OnInitialiserRegroupements();
				}

				// Moving to the first row raises CurrentItemChange, which recomputes the balance
				// for that row.
				CurrentItem.ListeEcheances.MoveCurrentToFirst();
			}
			else
				CurrentEntity = null;
		}

		private ResultatReglementTiersComplement ChargerDonneesComplementaires(ReglementTiersUI reglementTiersUI)
		{
			ResultatReglementTiersComplement retour = null;

			// Null when rows use several settlement accounts or none, in which case the service
			// gets no single account.
			var compteReglementId = DonnerUniqueCompteReglementId(reglementTiersUI.ListeEcheances);

			// Balances are requested for the last open fiscal year, not the filter's year.
			Guid exerciceId = DernierExerciceId;
			var listeCompteId = DonnerListeCompteIdPourSolde(exerciceId, DernierFiltreApplique.TypeReglement, reglementTiersUI.ListeEcheances);

			// Returns null when the service fails; the caller then clears the balances and leaves
			// the counts as loaded with the entity.
			var business = ServiceProviderHelper<IReglementService>.Instance.ChargerReglementTiersComplement(DossierId, TypeTiersCible, DernierFiltreApplique.TypeReglement, compteReglementId, exerciceId, listeCompteId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);

			if (CheckBusinessResult(business))
			{
				retour = business.Value;
			}

			return retour;
		}

		private void MettreAJourDonneesComplementaires(ResultatReglementTiersComplement complement)
		{
			// A new dictionary on every load, so balances from an earlier load never remain; a
			// null complement leaves it empty.
			DicSoldeComptes = new Dictionary<Guid, decimal?>();

			if (complement != null)
			{
				DicSoldeComptes.AddRange(complement.DicSoldeComptes);

				// Counts and the last number are written with SetValueWithoutEdit, so the entity
				// is not put into edit mode by them.
				CurrentItem.SetValueWithoutEdit(ReglementTiersUIView.NbLotsTotalProperty, complement.NbLotTotal);
				CurrentItem.SetValueWithoutEdit(ReglementTiersUIView.NbLotsNonComptabilisesProperty, complement.NbLotNonComptabilises);
				CurrentItem.SetValueWithoutEdit(ReglementTiersUIView.DernierNumeroGenereProperty, complement.DernierNumeroGenere);
			}

			// Runs even without a complement, so the balance is recomputed from the emptied
			// dictionary.
			MettreAJourSoldeCompteReglement();
		}

		protected void MettreAJourSoldeCompteReglement()
		{
			MettreAJourSoldeCompteReglement(true, null);
		}

		/// <summary>
		/// An explicit account wins; otherwise, when baseCurrentItem is true and a row is current,
		/// that row's settlement account is used. Example: (true, null) with current row account A
		/// computes for A, while (false, null) computes for no account.
		/// </summary>
		protected void MettreAJourSoldeCompteReglement(bool baseCurrentItem, Guid? compteReglementId)
		{
			if (compteReglementId == null && baseCurrentItem && CurrentItem.ListeEcheances.CurrentItem != null)
			{
				compteReglementId = CurrentItem.ListeEcheances.CurrentItem.CompteReglementId;
			}

			// The rules combine the stored balances with the rows for that account.
			SoldeCrediteurCompteReglement = ReglementTiersUIRules.CalculerSoldeCrediteurCompteReglement(DicSoldeComptes, compteReglementId, CurrentItem.ListeEcheances);
		}

		#endregion
		#region Méthodes publics

		public Decimal? DonnerSoldeCompteTiers(Guid compteTiersId)
		{
			Decimal? retour = null;
			if (DicSoldeComptes != null)
			{
				// Null when no load has happened or the account has no stored balance, since
				// TryGetValue leaves the default null.
				DicSoldeComptes.TryGetValue(compteTiersId, out retour);
			}
			return retour;
		}

		public Decimal? DonnerSoldeCompteReglement(Guid? compteReglementId)
		{
			// Same computation as the displayed balance but for any account, and without changing
			// the displayed property.
			return ReglementTiersUIRules.CalculerSoldeCrediteurCompteReglement(DicSoldeComptes, compteReglementId, CurrentItem.ListeEcheances);
		}

		#endregion
		#region Autres méthodes privées

		private static bool HaveCurrentItemOrSelectedItems(ViewCommandCanExecuteEventArgs<ReglementTiersModuleBase> e)
		{
			// Shared by the row commands: needs a view, a loaded entity, at least one row, and a
			// current row or a selection.
			return e.EntityView != null &&
				e.EntityView.CurrentItem != null &&
				!e.EntityView.CurrentItem.ListeEcheances.IsNullOrEmpty() &&
				(e.EntityView.CurrentItem.ListeEcheances.CurrentItem != null ||
				!e.EntityView.CurrentItem.ListeEcheances.SelectedItems.IsNullOrEmpty()
				);
		}

		private bool DemandeAutorisationModificationChangementCompteReglement(ModeReglementCO modeReglement)
		{
			bool retour = false;
			// Returns false without asking when the mode has no account, when the account fails to
			// load in the last open fiscal year, or when the user does not confirm.
			if (modeReglement.CompteId.HasValue)
			{
				// on récupère le libellé du compte
				var business = CompteDataProvider.ChargerCompteParId(DossierId, DernierExerciceId, modeReglement.CompteId.Value);

				// on affiche un message de confirmation pour demander si on modife le compte règlement en fonction du mode de règlement
				if (CheckBusinessResult(business) && new MessageBoxService(null).Confirm(RESX_Fenetre + "ConfirmerModifierCompteReglement", modeReglement.Code, business.Value.CompteInfosBase.Compte) == MessageBoxResult.OK)
				{
					retour = true;
				}
			}
			return retour;
		}

		#endregion
		#region Définition de l'état

		/// <summary>
		/// Méthode appelée lors de l'initialisation du module permettant de contrôler les valeurs des états d'éditions sélectionnés dans la préférence Préférences Règlement Fournisseur (CO_PrefRgltFrs).
		/// Les valeurs des états d'éditions contrôlées correspondent : cheque, billet à ordre, récapitulatif et lettre d'accompagnement.
		/// </summary>
		private void ControlerEtatEditionPreferences()
		{
			var businessResult = ReglementFrsPreferenceDataProvider.ChargerSynthese(DossierId);
			// If the preference summary fails to load, every availability flag stays false and
			// every code stays null, so the print commands show the warning.
			if (CheckBusinessResult(businessResult))
			{
				// 1 - Lecture des valeurs d'états d'éditions : convertit la chaine de caractères en trois informations : 
				//      le code, le type et le périmetre.
				var busIdEtatCheque = ConvertitChaineEtatEnIdentifiantEtat(businessResult.Value.EtatCheque, out _codeEtatCheque);
				var busIdEtatBilletAOrdre = ConvertitChaineEtatEnIdentifiantEtat(businessResult.Value.EtatBilletOrdre, out _codeEtatBilletAOrdre);
				var busIdEtatLettreAcc = ConvertitChaineEtatEnIdentifiantEtat(businessResult.Value.EtatLettreAcc, out _codeEtatLettreAcc);
				var busIdEtatRecap = ConvertitChaineEtatEnIdentifiantEtat(businessResult.Value.EtatRecap, out _codeEtatRecap);
				// A failed conversion leaves the identifier null, and EstEtatPresent receives it
				// as is.
				_etatCheque = CheckBusinessResult(busIdEtatCheque) ? busIdEtatCheque.Value : null;
				_etatBilletAOrdre = CheckBusinessResult(busIdEtatBilletAOrdre) ? busIdEtatBilletAOrdre.Value : null;
				_etatLettreAcc = CheckBusinessResult(busIdEtatLettreAcc) ? busIdEtatLettreAcc.Value : null;
				_etatRecap = CheckBusinessResult(busIdEtatRecap) ? busIdEtatRecap.Value : null;

				// 2 - Contrôle de l'état par rapport à la liste des états disponibles
				// Recherche des états disponibles pour les sélections utilisées n cours (documents spécifiées par tiers).
				var query = EditionsUIRules.DeterminerEtatQuery(TypeEtat.SpecifieParTiers, ClasseEcritureEtat.Toutes, null, null, false);
				// Available reports are those specified per tiers across all entry classes; if
				// that list fails, the flags keep their previous values.
				var businessEtat = EtatDataProvider.ChargerListeEtatParQuery(query, null, true);
				if (CheckBusinessResult(businessEtat))
				{
					_estUtilisableEtatCheque = ReglementTiersUIRules.EstEtatPresent(_etatCheque, businessEtat.Value);
					_estUtilisableEtatBilletAOrdre = ReglementTiersUIRules.EstEtatPresent(_etatBilletAOrdre, businessEtat.Value);
					_estUtilisableEtatLettreAcc = ReglementTiersUIRules.EstEtatPresent(_etatLettreAcc, businessEtat.Value);
					_estUtilisableEtatRecap = ReglementTiersUIRules.EstEtatPresent(_etatRecap, businessEtat.Value);
				}
			}
		}

		/// <summary>
		/// Convertit la chaine de caractères en trois informations : le code, le type et le périmetre.
		/// </summary>
		/// <param name="etatChaine"></param>
		/// <returns></returns>
		private static BusinessResult<IdentifiantEtat> ConvertitChaineEtatEnIdentifiantEtat(string etatChaine, out string codeEtat)
		{
			var businessResult = new BusinessResult<IdentifiantEtat>();
			// Starts with an empty code and no identifier, which is what a null or empty string
			// returns.
			codeEtat = "";

			if (!etatChaine.IsNullOrEmpty())
			{
				var param = etatChaine.Split(';');
				// Example: a string with two semicolons splits into code, type and perimeter; one
				// with a single semicolon has two parts and yields neither code nor identifier.
				if (param.Length == 3)
				{
					codeEtat = param[0];
					Guid perimetreId;
					// An invalid perimeter Guid keeps the code but yields no identifier.
					if (Guid.TryParse(param[2], out perimetreId))
					{
						businessResult.Value = new IdentifiantEtat
						{
							Code = codeEtat,
							TypeEtat = TypeEtatRules.DonnerValeurEnumTypeEtat(param[1]),
							PerimetreId = perimetreId
						};
					}
				}
			}
			return businessResult;
		}
		#endregion

		#region Liste des impressions

		private void LancerImpressionPourUnType(TypeImpressionReglementTiers typeImpression)
		{
			ParamImpressionReglementTiersUI donnees = new ParamImpressionReglementTiersUI();

			donnees.DossierId = DossierId;
			donnees.ReglementTypeTiers = TypeTiersCible;
			donnees.TypeImpression = typeImpression;

			// Each print type takes the report identifier prepared at initialisation; any other
			// type throws EnumException before the dialog opens.
			switch (typeImpression)
			{
				case TypeImpressionReglementTiers.LettreCheque:
					donnees.Etat = _etatCheque;
					break;
				case TypeImpressionReglementTiers.LettreBilletOrdre:
					donnees.Etat = _etatBilletAOrdre;
					break;
				case TypeImpressionReglementTiers.LettreAccompagnement:
					donnees.Etat = _etatLettreAcc;
					break;
				case TypeImpressionReglementTiers.ResumeReglement:
					donnees.Etat = _etatRecap;
					break;
				default:
					throw new EnumException(typeImpression);
			}
			UIFormProxy<ImpressionReglementTiersFormProxy>.Instance.ShowDialog(new ContexteInformationBase<ParamImpressionReglementTiersUI>(donnees), DialogHostButton.Cancel);
		}

		/// <summary>
		/// Donne le périmètre d'un type de propriété
		/// </summary>
		/// <param name="typeProp">Contexte de la propriété de l'élément paramétré</param>
		/// <returns></returns>
		protected BusinessResult<VuePerimetre> DonnerPerimetre(TypePropriete typeProp)
		{
			// Loads all perimeters and picks one by domain: UT properties get the base domain's
			// perimeter, others the perimeter of the current client domain; FirstOrDefault gives
			// null when none matches.
			BusinessResult<VuePerimetre> retour = new BusinessResult<VuePerimetre>();

			// Récupération de la liste des périmètres
			var idDomaine = ClientContext.Current.DomainId;
			var business = InstanceFor<VuePerimetreDataProvider>(VuePerimetreDataProvider.DataProviderDescription).ObtenirListePerimetre();

			retour.Merge(business);
			if (retour.IsSuccess)
			{
				// Recherche du périmètre l'utilisateur
				var perimetreCourant = business.Value.FirstOrDefault(per => per.DomaineId == idDomaine);

				// Recherche du périmètre du domaine de base
				var perimetreBase = business.Value.FirstOrDefault(per => per.DomaineId == DomaineRules.ObtenirDomaineLanlavik());

				// Suivant le type de propriété, on retourne le périmètre approprié
				retour.Value = typeProp == TypePropriete.UT ? perimetreBase : perimetreCourant;
			}

			return retour;
		}

		private static void AfficherMessageBesoinPersonnalisation(string codeEtat)
		{
			// The warning includes the configured report code so the user knows which report needs
			// customising.
			DialogBox.Warning(RESX_Fenetre + "MessageInfoPersonnalisation1380", codeEtat);
		}

		private ContexteConsultationRechEcri ObtenirContexteRechEcritureParMontant()
		{
			var contexte = new ContexteConsultationRechEcri();

			// Dates come from the last applied filter when there is one, else from the live
			// filter; the chosen dates must have values.
			DateTime? dateDebut = DernierFiltreApplique != null ? DernierFiltreApplique.DateDebutMouvement : Filtres.DateDebutMouvement;
			contexte.DateDebutConsultation = dateDebut.Value;

			DateTime? dateFin = DernierFiltreApplique != null ? DernierFiltreApplique.DateFinMouvement : Filtres.DateFinMouvement;
			contexte.DateFinConsultation = dateFin.Value;

			// Pour le filtrage des écritures par montant on prend le montant de l'échéance selectionnée
			if (CurrentItem.ListeEcheances.CurrentItem != null)
			{
				// The amount is the debit when present, else the credit. Example: debit null and
				// credit 150 gives 150; neither leaves Montant unset.
				Decimal? montant = CurrentItem.ListeEcheances.CurrentItem.MontantDebit.HasValue ?
													CurrentItem.ListeEcheances.CurrentItem.MontantDebit : CurrentItem.ListeEcheances.CurrentItem.MontantCredit;
				if (montant.HasValue)
				{
					contexte.Montant = montant.Value;
				}
			}

			// The search form applies these criteria as soon as it opens.
			contexte.EstAppliquerAOuverture = true;

			return contexte;
		}

		protected Guid DonnerExerciceFinMvtId(DateTime dateFinMvt)
		{
			var business = ExerciceDataProvider.ChargerExerciceParDate(DossierId, dateFinMvt);

			// Falls back to the context's default fiscal year when no fiscal year contains the
			// date or the load fails; a failure is still reported by CheckBusinessResult.
			if (CheckBusinessResult(business) && business.Value != null)
			{
				return business.Value.Id;
			}
			else
			{
				return InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
			}
		}

		/// <summary>
		/// Collects the accounts whose balances are needed: every account in the settlement type's
		/// range for the given fiscal year, plus each tiers account and settlement account used by
		/// the rows, once each.
		/// </summary>
		protected List<Guid> DonnerListeCompteIdPourSolde(Guid exerciceId, TypeReglement typeReglement, List<EcheanceReglementUI> listeEcheances)
		{
			List<Guid> retour = new List<Guid>();
			// No rows gives an empty list without any service call.
			if (!listeEcheances.IsNullOrEmpty())
			{
				Int16 numeroIntervalleCompte = ReglementTiersRules.DonnerIntervalleCompteReglement(typeReglement);
				var business = CompteDataProvider.ChargerListeCompte(new FiltreVisuelCompte()
				{
					FiltreCompte = new FiltreCompte { DossierId = DossierId, ExerciceId = exerciceId },
					ListeIntervalleComptes = new List<short>() { numeroIntervalleCompte }
				});

				if (CheckBusinessResult(business))
				{
					retour = business.Value.Select(cpt => cpt.Id).ToList();
				}

				// Example: range accounts R1 and R2 with one row of tiers account T1 and
				// settlement account R2 gives R1, R2, T1; a row without settlement account adds
				// only its tiers account.
				foreach (var compteId in listeEcheances.Select(ech => ech.CompteId).Union(listeEcheances.Where(ech => ech.CompteReglementId.HasValue).Select(ech => ech.CompteReglementId.Value)).Distinct())
				{
					if (!retour.Contains(compteId))
						retour.Add(compteId);
				}
			}
			return retour;
		}

		protected Guid? DonnerUniqueCompteReglementId(List<EcheanceReglementUI> listeEcheances)
		{
			if (listeEcheances.IsNullOrEmpty())
				return null;

			// Rows without a settlement account are ignored. Example: A, A and none gives A, while
			// A and B give null.
			var query = listeEcheances.Where(echeance => !echeance.CompteReglementId.IsNullOrEmpty()).Select(echeance => echeance.CompteReglementId).Distinct();
			if (query.Count() == 1)
			{
				return query.FirstOrDefault();
			}
			else
				return null;
		}

		/// <summary>
		/// Returns the account number of the payment mode's account, loaded in the fiscal year of
		/// the last applied filter's end date; null when there is no mode, the mode has no account,
		/// or a load fails.
		/// </summary>
		private string DonnerCompteModeReglement(Guid dossierId, Guid? ModeReglementId)
		{
			var businessResult = new BusinessResult();
			string libelle = null;
			if (ModeReglementId.HasValue)
			{
				var business = ModeReglementDataProvider.ChargerModeReglement(dossierId, ModeReglementId.Value);
				businessResult.Merge(business);
				if (businessResult.IsSuccess && business.Value != null)
				{
					if (business.Value.CompteId.HasValue)
					{
						var businessExo = ExerciceDataProvider.ChargerExerciceParDate(DossierId, DernierFiltreApplique.DateFinMouvement);

						businessResult.Merge(businessExo);
						if (businessResult.IsSuccess && businessExo.Value != null)
						{
							var businessCompte = CompteDataProvider.ChargerCompteParId(dossierId, businessExo.Value.Id, business.Value.CompteId.Value);

							businessResult.Merge(businessCompte);
							if (businessResult.IsSuccess)
							{
								if (businessCompte.Value != null && businessCompte.Value.CompteInfosBase != null)
								{
									libelle = businessCompte.Value.CompteInfosBase.Compte;
								}
							}
						}
					}
				}
			}
			// Errors from any step are reported once here, after all the loads have been tried.
			CheckBusinessResult(businessResult);
			return libelle;
		}

		#endregion

		#region Dependance properties
		/// <summary>
		/// Champ de description de la propriété <see cref="TypeReglementCourantProperty"/>.
		/// </summary>
		public static readonly ViewValueProperty<ReglementTiersModuleBase, TypeReglement> TypeReglementCourantProperty =
			new ViewValueProperty<ReglementTiersModuleBase, TypeReglement>(nameof(TypeReglementCourant));

		/// <summary>
		/// Champ de description de la propriété <see cref="CompteModeReglementProperty"/>.
		/// </summary>
		public static readonly ViewValueProperty<ReglementTiersModuleBase, String> CompteModeReglementProperty =
			new ViewValueProperty<ReglementTiersModuleBase, String>(nameof(CompteModeReglement));

		/// <summary>
		/// Champ de description de la propriété <see cref="SoldeCrediteurCompteReglementProperty"/>.
		/// </summary>
		public static readonly ViewValueProperty<ReglementTiersModuleBase, decimal?> SoldeCrediteurCompteReglementProperty =
			new ViewValueProperty<ReglementTiersModuleBase, decimal?>(nameof(SoldeCrediteurCompteReglement), ViewPropertyOptions.None);

		/// <summary>
		/// Champ de description de la propriété <see cref="PossedeUnSeulCompteReglementProperty"/>.
		/// </summary>
		public static readonly ViewValueProperty<ReglementTiersModuleBase, bool> PossedeUnSeulCompteReglementProperty =
			new ViewValueProperty<ReglementTiersModuleBase, bool>(nameof(PossedeUnSeulCompteReglement));


		/// <summary>
		/// Champ de description de la propriété <see cref="LibelleEnteteFiltresFermesProperty"/>.
		/// </summary>
		public static readonly ViewValueProperty<ReglementTiersModuleBase, String> LibelleEnteteFiltresFermesProperty =
			new ViewValueProperty<ReglementTiersModuleBase, String>(nameof(LibelleEnteteFiltresFermes));


		/// <summary>
		/// Champ de description de la propriété <see cref="EstFiltresOuvertProperty"/>.
		/// </summary>
		public static readonly ViewValueProperty<ReglementTiersModuleBase, bool> EstFiltresOuvertProperty =
			new ViewValueProperty<ReglementTiersModuleBase, bool>(nameof(EstFiltresOuvert), true);

		/// <summary>
		/// Champ de description de la propriété <see cref="ModeRegroupementProperty"/>.
		/// </summary>
		public static readonly ViewValueProperty<ReglementTiersModuleBase, ModeRegroupementTiers> ModeRegroupementProperty =
			new ViewValueProperty<ReglementTiersModuleBase, ModeRegroupementTiers>(nameof(ModeRegroupement), ModeRegroupementTiers.RegroupementParTiers);


		/// <summary>
		/// Champ de description de la commande BloquerDebloquerEcheancesCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> BloquerDebloquerEcheancesCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(BloquerDebloquerEcheancesCommand), BloquerDebloquerEcheancesCommandProperty_Execute, BloquerDebloquerEcheancesCommandProperty_CanExecute);

		/// <summary>
		/// Champ de description de la commande ModifierModeReglementCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> ModifierModeReglementCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(ModifierModeReglementCommand), ModifierModeReglementCommandProperty_Execute, ModifierModeReglementCommandProperty_CanExecute);

		/// <summary>
		/// Champ de description de la commande ModifierCompteReglementCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> ModifierCompteReglementCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(ModifierCompteReglementCommand), ModifierCompteReglementCommandProperty_Execute, ModifierCompteReglementCommandProperty_CanExecute);

		/// <summary>
		/// Champ de description de la commande PasserAReglerCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> PasserAReglerCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(PasserAReglerCommand), PasserAReglerCommandProperty_Execute, PasserAReglerCommandProperty_CanExecute);

		/// <summary>
		/// Champ de description de la commande GenererReglementsCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> GenererReglementsCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(GenererReglementsCommand), GenererReglementsCommandProperty_Execute, GenererReglementsCommandProperty_CanExecute);

		/// <summary>
		/// Champ de description de la commande LettresChequeCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> LettresChequeCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(LettresChequeCommand), LettresChequeCommandProperty_Execute);

		/// <summary>
		/// Champ de description de la commande VirementsCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> VirementsCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(VirementsCommand), VirementsCommandProperty_Execute);

		/// <summary>
		/// Champ de description de la commande TraitesCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> TraitesCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(TraitesCommand), TraitesCommandProperty_Execute);

		/// <summary>
		/// Champ de description de la commande BilletsAOrdreCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> BilletsAOrdreCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(BilletsAOrdreCommand), BilletsAOrdreCommandProperty_Execute);

		/// <summary>
		/// Champ de description de la commande AnnulerReglementsCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> AnnulerReglementsCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(AnnulerReglementsCommand), AnnulerReglementsCommandProperty_Execute, AnnulerReglementsCommandProperty_CanExecute);

		/// <summary>
		/// Champ de description de la commande CourrierAccompagnementCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> CourrierAccompagnementCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(CourrierAccompagnementCommand), CourrierAccompagnementCommandProperty_Execute);

		/// <summary>
		/// Champ de description de la commande RecapitulatifReglementsCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> RecapitulatifReglementsCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(RecapitulatifReglementsCommand), RecapitulatifReglementsCommandProperty_Execute);

		/// <summary>
		/// Champ de description de la commande ComptabiliserCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> ComptabiliserCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(ComptabiliserCommand), ComptabiliserCommandProperty_Execute, ComptabiliserCommandProperty_CanExecute);

		/// <summary>
		/// Champ de description de la commande AfficherGrandLivreCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> AfficherGrandLivreCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(AfficherGrandLivreCommand), AfficherGrandLivreCommandProperty_Execute, AfficherGrandLivreCommandProperty_CanExecute);

		/// <summary>
		/// Champ de description de la commande ParamModeReglementCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> ParamModeReglementCommandProperty =
					new ViewCommandProperty<ReglementTiersModuleBase>(nameof(ParamModeReglementCommand), ParamModeReglementCommandProperty_Execute, ParamModeReglementCommandProperty_CanExecute);

		/// <summary>
		/// Champ de description de la commande ParamFicheTiersCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> ParamFicheTiersCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(ParamFicheTiersCommand), ParamFicheTiersCommandProperty_Execute, ParamFicheTiersCommandProperty_CanExecute);

		/// <summary>
		/// Champ de description de la commande OuvrirModificationEcritureCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> OuvrirModificationEcritureCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(OuvrirModificationEcritureCommand), OuvrirModificationEcritureCommandProperty_Execute, OuvrirModificationEcritureCommandProperty_CanExecute);

		/// <summary>
		/// Champ de description de la commande RechercherEcritureParMontantCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> RechercherEcritureParMontantCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(RechercherEcritureParMontantCommand), RechercherEcritureParMontantCommandProperty_Execute);

		/// <summary>
		/// Champ de description de la commande OuvrirBalanceCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> OuvrirBalanceCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(OuvrirBalanceCommand), OuvrirBalanceCommandProperty_Execute);

		/// <summary>
		/// Champ de description de la commande OuvrirJournalCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> OuvrirJournalCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(OuvrirJournalCommand), OuvrirJournalCommandProperty_Execute);

		/// <summary>
		/// Champ de description de la commande ParametresEditionsCommandProperty
		/// </summary>
		public static readonly ViewCommandProperty<ReglementTiersModuleBase> ParametresEditionsCommandProperty =
			new ViewCommandProperty<ReglementTiersModuleBase>(nameof(ParametresEditionsCommand), ParametresEditionsCommandProperty_Execute);
		#endregion
	}
}
