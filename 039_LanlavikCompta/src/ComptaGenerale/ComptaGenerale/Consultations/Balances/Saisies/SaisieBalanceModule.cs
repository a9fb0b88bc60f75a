/*
 * Drives the screen for entering a balance, which is either a classic balance saved as one
 * accounting entry or a situation balance streamed to a service, chosen by TypeSaisie.
 * InitialiserContexte builds the current entity from the context and hooks the account and journal
 * lookups, while the constructor hooks the period change, save and command-enable events. The
 * import commands (chart of accounts, clipboard, another situation period) first ask to clear
 * existing lines through VerifierSaisieAvantImport, then fill the line list and recompute the
 * debit and credit totals. Line commands copy, balance, insert or remove lines. The cached period
 * in _Periode is shared by the Periode property and the situation loader, and is reset whenever
 * PeriodeId changes.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBalance;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieBalances;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies
{
	/// <summary>
    /// Saisie d'une balance classique ou de situation
    /// </summary>
	public class SaisieBalanceModule : Lanlavik.Windows.Data.UIItemModule<SaisieBalanceUI, SaisieBalance.SaisieBalanceUIView>, IContexteInitialiseur<ContexteSaisieBalance>
	{
		#region Attributs privés
		
		/// <summary>
		/// Cache for the period of the current item; null means not loaded yet or invalidated by
		/// PeriodeIdProperty_Changed, and it is filled lazily by Periode or by
		/// ChargerListeLigneBalanceSituation.
		/// </summary>
		private Periode _Periode;
		
		#endregion
		
        #region Propriétés ObjectProvider

        /// <summary>
        /// The providers are resolved through InstanceFor with their description on each get, and
        /// are passed into the rules helpers that look up accounts, periods and exercises.
        /// </summary>
        public CompteDataProvider CompteProvider { get { return InstanceFor<CompteDataProvider>(CompteDataProvider.Description); } }
		
		public PeriodeDataProvider PeriodeProvider {get{return InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description);}}
		
		public ExerciceDataProvider ExerciceProvider {get{return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);}}

        /// <summary>
        /// Retourne et charge si nécessaire la période en cours
        /// </summary>
        public Periode Periode
        {
            get
            {
                // Loaded on first read only; if ChargerPeriode fails the field stays null, so the
                // next read tries the load again.
                if (this._Periode == null)
                {
                    this._Periode = this.ChargerPeriode(this.CurrentItem.DossierId, this.CurrentItem.PeriodeId);
                }
                return this._Periode;
            }
        }
        #endregion
		
		#region Gestion du Type de saisie
		/// <summary>
		/// Set from the context parameter in InitialiserContexte; it selects both the
		/// initialisation path there and the save branch in Manager_SaveExecuted.
		/// </summary>
		public TypeSaisieBalance TypeSaisie {get;set;}

		/// <summary>
		/// Comments are read-only for a situation balance and editable for a classic one; DependOn
		/// re-evaluates this whenever TypeSaisie changes.
		/// </summary>
		[DependOn(nameof(TypeSaisie))]
		public RightType DroitCommentaire
		{
			get
			{
				if(this.TypeSaisie == TypeSaisieBalance.Situation)
				{
					return RightType.ReadOnly;
				}
				return RightType.Update;
			}
		}
		#endregion
		
		#region Initialisations

        /// <summary>
        /// Constructeur de la SaisieBalanceModule : abonnement au changement de période et aux événements du gestionnaire
        /// </summary>
		public SaisieBalanceModule()
		{
			// The period-change handler only clears the cached period, so Periode reloads it for
			// the new id on its next read.
			SaisieBalance.SaisieBalanceUIView.PeriodeIdProperty.Changed += this.PeriodeIdProperty_Changed;
			
			this.Manager.SaveExecuted += this.Manager_SaveExecuted;
			this.Manager.PreviewCommandCanExecute += this.Manager_PreviewCommandCanExecute;
		}
		
		private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
		{
			// Append, delete, paste-in-Excel and post are enabled only when an item is loaded and
			// its input right is Update; every other command keeps its default state.
			if (e.Command == UIModuleManager.AppendCommand || 
				e.Command == UIModuleManager.DeleteCommand || 
				e.Command == UIModuleManager.PasteInExcelCommand ||
				e.Command == UIModuleManager.PostCommand)
			{
				e.CanExecute = this.CurrentItem != null && this.CurrentItem.DroitSaisie == RightType.Update;
			}
		}

        /// <summary>
        /// Sauvegarde de l'écriture de balance classique ou de la balance de situation (par streaming)
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			Lanlavik.Wait.ShowWaitStatus();
			// Without the Update right nothing is saved and the save is reported as successful;
			// with it, Success starts false so any failed check below reports failure.
			if(this.CurrentItem.DroitSaisie == RightType.Update)
			{
				e.Success = false;
				if(this.CurrentItem.Validate(CultureInfo.CurrentUICulture))
				{
					// Classic builds one entry from the lines and saves it through
					// EcritureServiceManager; Situation converts the lines into Balance records
					// and sends them to the streaming service.
					switch(this.TypeSaisie)
					{
						case TypeSaisieBalance.Classique:
							FournisseurDonneesEcriture donneesEcritures = InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription);
							short tailleCompte = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
							
							// identifiant étalon dossier courant
							BusinessResult<Administrations.Dossiers.Dossier> dossierCourant = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(Lanlavik.Windows.UIContextBase<Compta.Common.EntreeComptaUIContext>.GetContext(this).DossierId);
							// The standard id stays Guid.Empty when the current dossier can't be
							// loaded, and the settings are still initialised with it.
							Guid idEtalon = Guid.Empty;
							if(CheckBusinessResult(dossierCourant) && dossierCourant.Value != null)
							{
								idEtalon = dossierCourant.Value.Id;
							}
							
							EcritureRulesManager manager = new EcritureRulesManager();
							EcritureRulesManagerParam ecritureSettings = new EcritureRulesManagerParam() { DossierId = this.CurrentItem.DossierId, EtalonId = idEtalon, MasqueAAppliquer = null, UtilisateurId = Lanlavik.Windows.UIContextBase<Compta.Common.EntreeComptaUIContext>.DefaultContext.UtilisateurId, StandardId = null };
							// The entry settings context must be initialised on the data provider
							// before PreparerEcritureBalanceClassique uses that provider; if this
							// fails nothing is saved and Success stays false.
							if(CheckBusinessResult(donneesEcritures.InitialiserContexteParametrage(ecritureSettings, manager.EcritureRules)))
							{
								BusinessResult<Ecritures.Ecriture> ecriture = SaisieBalanceUIRules.PreparerEcritureBalanceClassique(donneesEcritures, this.CurrentEntity, tailleCompte);
								
								// The checks short-circuit, so SauverEcriture only runs when
								// preparation succeeded with a value; after a successful save a
								// dossier refresh notification is sent and only then is Success
								// set.
								if(this.CheckBusinessResult(ecriture) && ecriture.Value != null && this.CheckBusinessResult(EcritureServiceManager.SauverEcriture(true, ecriture.Value, null, null, this, tailleCompte, new EcritureRules(), ModuleAppelant.E, null, null)))
								{
									using (var passePlatNotification = new PassePlatNotification())
									{
										passePlatNotification.EnvoyerMessage(TypeMessageNotification.RafraichirDossier);
									}
									
									e.Success = true;
								}
							}
							break;
						case TypeSaisieBalance.Situation:
							BusinessResult<System.Collections.Generic.List<Consultations.Balances.Balance>> listeEnreg = SaisieBalanceUIRules.PreparerListeLigneBalanceUISituation(this.CurrentEntity, this.CompteProvider, this, this.CurrentItem.DossierId, this.CurrentItem.ExerciceId);
							if(this.CheckBusinessResult(listeEnreg))
							{
								// Success is set before the null test, so a successful preparation
								// that yields no list counts as a save with nothing sent.
								e.Success = true;
								if(listeEnreg.Value != null)
								{
									var streamParam = SaisieBalanceRules.CreerEnregBalanceSituationStreamParameter(this.CurrentItem.DossierId, this.CurrentItem.PeriodeId, listeEnreg.Value);
									var serviceSaveSituation = ServiceProviderHelper<ISaisieBalanceStreamingService>.Instance;
									// The finally releases the streaming service and disposes the
									// parameter's input stream even if the call throws; Success
									// then reflects the service's business result.
									try
									{
										BusinessResult savingResult = serviceSaveSituation.EnregistrerBalanceSituation(streamParam).Br;
										e.Success = CheckBusinessResult(savingResult);
									}
									finally
									{
										ServiceStreamingHelper.LibererServiceStreaming(serviceSaveSituation);
										streamParam.InStream?.Dispose();
									}
								}
							}
							break;
					}
				}
			}
			else
			{
				e.Success = true;
			}
		}
		
		private void PeriodeIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SaisieBalanceUI,SaisieBalance.SaisieBalanceUIView,Guid> e)
		{
			// Clearing the cache here is what keeps Periode in step with the current PeriodeId.
			this._Periode = null;
		}
		
		/// <summary>
		/// Configures the account lookup on the line's account number: limited to the current
		/// dossier, with the exercise taken from the current item for a classic entry
		/// (InfosClassique set) and otherwise from the cached period, which loads it if needed.
		/// </summary>
		private void SaisieBalanceModule_Initialize_Compte(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			e.Params.Filtres.FiltreCompte.DossierId = this.CurrentItem.DossierId;
            if (this.CurrentItem.InfosClassique != null)
            {
                e.Params.Filtres.FiltreCompte.ExerciceId = this.CurrentItem.ExerciceId;
            }
            else
            {
                e.Params.Filtres.FiltreCompte.ExerciceId = this.Periode.ExerciceId;
            }
			// A typed account that doesn't exist is accepted, but the lookup never creates one,
			// and an account is required.
			e.Params.ActiverGestionEtalon = true;
			e.Params.AutoriseSaisieInexistant = true;
			e.Params.AutoriseCreationAutomatique = false;
			e.Params.AutoriseCreationManuelle = false;
			e.Params.EstCompteObligatoire = true;
		}

		/// <summary>
		/// Used only while the situation import dialog is open: lists the current dossier's
		/// situations with start and end dates.
		/// </summary>
		private void SaisieBalanceModule_Initialize_Periode(object sender, InitializeLookupModuleEventArgs<FiltrePeriodeLookupUI> e)
		{
			e.Params.DossierId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
			e.Params.EstAffichageDateDebutEtFin = true;
			e.Params.EstPeriode = false;
			e.Params.EstSituation = true;
		}
		
        /// <summary>
        /// Initialisation du filtre pour les journaux pour ajouter l'exercice et le dossier pour les journaux non importés depuis l'étalon
        /// </summary>
		private void SaisieBalanceModule_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
		{
			// Both filters come from the current item, so journals are limited to its dossier and
			// exercise.
			e.Params.Filtres.DossierId = this.CurrentItem.DossierId;
            e.Params.Filtres.ExerciceId = this.CurrentItem.ExerciceId;
		}
		#endregion

		#region Gestion des commandes
		
		#region ImporterPCCommand
		
		/// <summary>
		/// Each command is a static ViewCommandProperty keyed by its name; its static handler
		/// reaches the module instance through e.EntityView.
		/// </summary>
		public static readonly ViewCommandProperty<SaisieBalanceModule> ImporterPCCommandProperty = new ViewCommandProperty<SaisieBalanceModule>(nameof(ImporterPCCommand), ImporterPCCommandProperty_Execute);
		public ViewCommand ImporterPCCommand
		{
			get	{ return (ViewCommand)this.GetValue(ImporterPCCommandProperty); }
		}

        /// <summary>
        /// Importer le plan comptable dans l'écriture de balance classique
        /// </summary>
		private static void ImporterPCCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieBalanceModule> e)
		{
			Lanlavik.Wait.ShowWaitStatus();
			// The import stops if the user refuses to clear existing lines; the list is filled
			// from the chart of accounts of the item's dossier and exercise and loaded only if the
			// result check passes.
			if (e.EntityView.VerifierSaisieAvantImport())
			{
				List<LigneBalanceUI> listeLigneBalance = new List<LigneBalanceUI>();
				if (e.EntityView.CheckBusinessResult(SaisieBalanceUIRules.ImporterPlanComptableDansSaisie(listeLigneBalance, e.EntityView.CurrentItem.DossierId, e.EntityView.CurrentItem.ExerciceId, e.EntityView.CompteProvider)))
				{
					e.EntityView.ChargerListeLigneBalancePourImport(listeLigneBalance);
				}
			}
		}
		#endregion
		
		#region ImporterDepuisPPCommand
		
		public static readonly ViewCommandProperty<SaisieBalanceModule> ImporterDepuisPPCommandProperty = new ViewCommandProperty<SaisieBalanceModule>(nameof(ImporterDepuisPPCommand), ImporterDepuisPPCommandProperty_Execute);
		public ViewCommand ImporterDepuisPPCommand
		{
			get { return (ViewCommand)this.GetValue(ImporterDepuisPPCommandProperty); }
		}

        /// <summary>
        /// Importer les données du presse papier dans l'écriture de balance classique
        /// </summary>
		private static void ImporterDepuisPPCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieBalanceModule> e)
		{
			Lanlavik.Wait.ShowWaitStatus();
			// Needs clipboard text, which is parsed into lines using the current dossier's account
			// number length.
			if (e.EntityView.VerifierSaisieAvantImport() && System.Windows.Clipboard.ContainsText())
			{
				List<LigneBalanceUI> listeLigneBalance = new List<LigneBalanceUI>();
				if (e.EntityView.CheckBusinessResult(SaisieBalanceUIRules.ImporterPressePapierDansSaisieBalance(listeLigneBalance, System.Windows.Clipboard.GetText(), e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte)))
				{
					e.EntityView.ChargerListeLigneBalancePourImport(listeLigneBalance);
				}
			}
		}
		#endregion
		
		#region CopierLigneDessusCommand
		
		public static readonly ViewCommandProperty<SaisieBalanceModule> CopierLigneDessusCommandProperty = new ViewCommandProperty<SaisieBalanceModule>(nameof(CopierLigneDessusCommand), CopierLigneDessusCommandProperty_Execute);
		public ViewCommand CopierLigneDessusCommand
		{
			get	{ return (ViewCommand)this.GetValue(CopierLigneDessusCommandProperty); }
		}
		private static void CopierLigneDessusCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieBalanceModule> e)
		{
			// Runs only with a current line that has a line above it (position at least 1) and
			// more than one filtered line; it copies the account and cumulative amounts from the
			// line just above.
			if (e.EntityView.CurrentItem.Ligne.CurrentItem != null && e.EntityView.CurrentItem.Ligne.FilteredCount > 1 && e.EntityView.CurrentItem.Ligne.CurrentPosition >= 1)
			{
				if (!e.EntityView.CurrentItem.Ligne.CurrentItem.IsEditing)
				{
					// BeginEdit is called only when no edit is open, so an edit in progress isn't
					// restarted.
					e.EntityView.CurrentItem.Ligne.CurrentItem.BeginEdit();
				}
				var ligneAbove = e.EntityView.CurrentItem.Ligne[e.EntityView.CurrentItem.Ligne.CurrentPosition - 1];
				e.EntityView.CurrentItem.Ligne.CurrentItem.CompteId = ligneAbove.CompteId;
				e.EntityView.CurrentItem.Ligne.CurrentItem.NumeroCompte = ligneAbove.NumeroCompte;
				e.EntityView.CurrentItem.Ligne.CurrentItem.LibelleCompte = ligneAbove.LibelleCompte;
				e.EntityView.CurrentItem.Ligne.CurrentItem.CumulCredit = ligneAbove.CumulCredit;
				e.EntityView.CurrentItem.Ligne.CurrentItem.CumulDebit = ligneAbove.CumulDebit;
				e.EntityView.CurrentItem.Ligne.CurrentItem.CumulDebit = ligneAbove.CumulDebit;
				e.EntityView.CurrentItem.Ligne.CurrentItem.CumulDebit = ligneAbove.CumulDebit;
			}
		}
		#endregion

		#region SolderBalanceCommand
		
		public static readonly ViewCommandProperty<SaisieBalanceModule> SolderBalanceCommandProperty = new ViewCommandProperty<SaisieBalanceModule>(nameof(SolderBalanceCommand), SolderBalanceCommandProperty_Execute, SolderBalanceCommandProperty_CanExecute);

		public ViewCommand SolderBalanceCommand
		{
			get { return (ViewCommand)this.GetValue(SolderBalanceCommandProperty); }
		}
		/// <summary>
		/// Allowed only when the current line has neither credit nor debit (null or zero), so
		/// balancing never overwrites an amount already entered.
		/// </summary>
		private static void SolderBalanceCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieBalanceModule> e)
		{
			e.CanExecute = (e.EntityView != null && e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.Ligne != null && e.EntityView.CurrentItem.Ligne.CurrentItem != null && (e.EntityView.CurrentItem.Ligne.CurrentItem.UpdatingEntity.CumulCredit == null || e.EntityView.CurrentItem.Ligne.CurrentItem.UpdatingEntity.CumulCredit == 0) && (e.EntityView.CurrentItem.Ligne.CurrentItem.UpdatingEntity.CumulDebit == null || e.EntityView.CurrentItem.Ligne.CurrentItem.UpdatingEntity.CumulDebit == 0));
		}
		private static void SolderBalanceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieBalanceModule> e)
		{
			if (e.EntityView != null && e.EntityView.CurrentItem.Ligne != null)
			{
				// The gap is total debit minus total credit, with a missing total counted as zero.
				// With debit 1500 and credit 1200 the gap is 300 and the current line gets credit
				// 300; with debit 800 and credit 1000 it is -200 and the line gets debit 200; a
				// zero gap leaves the line unchanged.
				decimal resultatBalance = (e.EntityView.CurrentItem.Ligne.DataTotal.GetTotal("TotalDebit") ?? 0) - (e.EntityView.CurrentItem.Ligne.DataTotal.GetTotal("TotalCredit") ?? 0);

				if (!e.EntityView.CurrentItem.Ligne.CurrentItem.IsEditing)
				{
					e.EntityView.CurrentItem.Ligne.CurrentItem.BeginEdit();
				}

				if (resultatBalance > 0)
				{
					e.EntityView.CurrentItem.Ligne.CurrentItem.CumulCredit = resultatBalance;
				}
				else if (resultatBalance < 0)
				{
					e.EntityView.CurrentItem.Ligne.CurrentItem.CumulDebit = resultatBalance * -1;
				}
			}
		}
		#endregion

		#region SupprimerLigneCommand
		
		public static readonly ViewCommandProperty<SaisieBalanceModule> SupprimerLigneCommandProperty = new ViewCommandProperty<SaisieBalanceModule>(nameof(SupprimerLigneCommand), SupprimerLigneCommandProperty_Execute);
		public ViewCommand SupprimerLigneCommand
		{
			get	{ return (ViewCommand)this.GetValue(SupprimerLigneCommandProperty); }
		}
		
		/// <summary>
		/// Removes every selected line, not only the current one.
		/// </summary>
		private static void SupprimerLigneCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieBalanceModule> e)
		{
			if (e.EntityView != null && e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.Ligne != null)
			{
				e.EntityView.CurrentItem.Ligne.RemoveSelectedItems();
			}
		}

		#endregion

		#region InsererLigneCommand

		public static readonly ViewCommandProperty<SaisieBalanceModule> InsererLigneCommandProperty = new ViewCommandProperty<SaisieBalanceModule>(nameof(InsererLigneCommand), InsererLigneCommandProperty_Execute);
		public ViewCommand InsererLigneCommand
		{
			get { return (ViewCommand)this.GetValue(InsererLigneCommandProperty); }
		}
		
		private static void InsererLigneCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieBalanceModule> e)
		{
			// Adds a line to the current item's line collection.
			e.EntityView.CurrentItem.Ligne.Add();
		}

		#endregion

		#region ImporterSituationCommand
		
		public static readonly ViewCommandProperty<SaisieBalanceModule> ImporterSituationCommandProperty = new ViewCommandProperty<SaisieBalanceModule>(nameof(ImporterSituationCommand), ImporterSituationCommandProperty_Execute);
		public ViewCommand ImporterSituationCommand
		{
			get	{ return (ViewCommand)this.GetValue(ImporterSituationCommandProperty); }
		}
		
		private static void ImporterSituationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieBalanceModule> e)
		{
			Lanlavik.Wait.ShowWaitStatus();
			if (e.EntityView.VerifierSaisieAvantImport())
			{
				// Opens a single-selection period lookup; the initializer is attached only for the
				// length of the dialog and detached afterwards, so repeated imports don't stack
				// handlers.
				var helperPeriode = LookupHelper.CreateHelper();
				helperPeriode.KindId = "CO.Periodes.PeriodeLookupKind";
				helperPeriode.IsMultiSelection = false;
				PeriodeLookupModule.LookupEvents[helperPeriode].Initialize += e.EntityView.SaisieBalanceModule_Initialize_Periode;

				if (helperPeriode.ShowDialog() == Lanlavik.Windows.DialogResult.OK && helperPeriode.SelectedKeys.Count > 0)
				{
					// The first selected key is turned into text and parsed as a Guid, and that
					// period's situation balance is loaded into the screen.
					e.EntityView.ChargerListeLigneBalanceSituation(Guid.Parse(helperPeriode.SelectedKeys[0].ToString()));
				}
				
				PeriodeLookupModule.LookupEvents[helperPeriode].Initialize -= e.EntityView.SaisieBalanceModule_Initialize_Periode;
			}
		}

		/// <summary>
		/// Se positionner sur la première ligne de la balance à l'ouverture de l'écran de saisie
		/// </summary>
		private void SePositionnerSurPremiereLigne()
		{
			// Moves to position 0 only when there is more than one line.
			if (this.CurrentItem.Ligne != null && this.CurrentItem.Ligne.Count > 1)
			{
				this.CurrentItem.Ligne.MoveCurrentToPosition(0);
			}
		}
		#endregion
		
		#region Méthodes internes

        internal bool VerifierSaisieAvantImport()
        {
            // If lines exist the user must confirm their deletion: OK clears them, any other
            // answer returns false and cancels the import; with no lines it returns true without
            // asking.
            if (this.UpdatingEntity.CurrentItem.Ligne.HasElement())
            {
                var resultMessage = Windows.DialogBox.Confirm("ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceControl.ConfirmationSuppressionLignes");
                if (resultMessage.Equals(System.Windows.MessageBoxResult.OK))
                {
                    this.CurrentItem.Ligne.Clear();
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Appends imported lines in one edit session: a pending edit is ended first, then a new
        /// one begun. The totals are assigned from the imported lines alone, e.g. lines (credit
        /// 100, debit null) and (credit null, debit 250) give TotalCredit 100 and TotalDebit 250.
        /// SaisieQuantites becomes true if any line has a non-zero quantity, set without starting
        /// an edit.
        /// </summary>
        internal void ChargerListeLigneBalancePourImport(List<LigneBalanceUI> listeLignes)
        {
            decimal totalCredit = 0;
            decimal totalDebit = 0;
            Boolean saisieQuantites = false;

            if (this.CurrentItem.IsEditing)
            {
                this.CurrentItem.EndEdit();
            }
            this.CurrentItem.BeginEdit();

            this.CurrentItem.Ligne.AddRangeEntity(listeLignes);
            foreach (LigneBalanceUI ligneContext in listeLignes)
            {
                totalCredit += ligneContext.CumulCredit ?? 0;
                totalDebit += ligneContext.CumulDebit ?? 0;

                if (ligneContext.Quantite1 != 0 || ligneContext.Quantite2 != 0)
                {
                    saisieQuantites = true;
                }
            }

            this.CurrentItem.TotalCredit = totalCredit;
            this.CurrentItem.TotalDebit = totalDebit;
            this.CurrentItem.SetValueWithoutEdit(SaisieBalanceUIView.SaisieQuantitesProperty, saisieQuantites);
            
            this.SePositionnerSurPremiereLigne();
        }

        /// <summary>
        /// Loads another period's situation balance as the current lines: the streaming service
        /// returns a stream for the Situation class, which is converted to Balance records and then
        /// to UI lines using the item's exercise as target and the imported period's exercise as
        /// source.
        /// </summary>
        private void ChargerListeLigneBalanceSituation(Guid periodeIdImport)
        {
            var periode = this.ChargerPeriode(CurrentItem.DossierId, periodeIdImport);

            if (periode != null)
            {
                var chargerBalanceSaisie = new ChargerBalanceSaisieParametersBase() { DossierId = CurrentItem.DossierId, PeriodeId = periodeIdImport, ClasseEcritureId = ClasseEcriture.Situation };
                var serviceBalanceSaisie = ServiceProviderHelper<ISaisieBalanceStreamingService>.Instance;
                try
                {
                    using (var response = serviceBalanceSaisie.ChargerBalancePourSaisie(chargerBalanceSaisie))
                    {
                        if (CheckBusinessResult(response.Br))
                        {
                            var balanceSituation = SaisieBalanceRules.ConvertirFluxEnListeLigneBalance(response.Stream);
                            if (balanceSituation != null && balanceSituation.Count > 0)
                            {
                                // Makes sure the cached period is loaded; the conversion only runs
                                // when it loads, though it uses the imported period's exercise.
                                if (this._Periode == null)
                                {
                                    this._Periode = this.ChargerPeriode(this.CurrentItem.DossierId, this.CurrentItem.PeriodeId);
                                }

                                if (this._Periode != null)
                                {
                                    var listeLigneUI = SaisieBalanceUITransformation.ListeBalanceVersListeLigneBalanceUI(balanceSituation, CompteProvider, this.CurrentItem.DossierId, CurrentItem.ExerciceId, periode.ExerciceId, ClasseEcriture.Situation);
                                    if (CheckBusinessResult(listeLigneUI) && listeLigneUI.Value != null)
                                    {
                                        // The totals are reset and any edit ended before lines are
                                        // added; the lines are sorted by account number and added
                                        // inside DeferRefresh, so the view refreshes once when it
                                        // is disposed.
                                        this.CurrentItem.TotalCredit = 0;
                                        this.CurrentItem.TotalDebit = 0;
                                        if (this.CurrentItem.IsEditing)
                                        {
                                            this.CurrentItem.EndEdit();
                                        }

                                        var ligneSituations = new List<LigneBalanceUI>();
                                        using (var notified = this.CurrentItem.DeferRefresh())
                                        {
                                            ligneSituations = listeLigneUI.Value.OrderBy(ligne => ligne.NumeroCompte).ToList();
                                            this.CurrentEntity.Ligne.AddRange(ligneSituations);
                                        }
                                        
                                        decimal totalCredit = 0;
                                        decimal totalDebit = 0;
                                        Boolean saisieQuantites = false;
                                        // Totals are summed over the sorted imported lines, with
                                        // null amounts counted as zero.
                                        foreach (var ligneContext in ligneSituations)
                                        {
                                            totalCredit += ligneContext.CumulCredit ?? 0;
                                            totalDebit += ligneContext.CumulDebit ?? 0;
                                    
                                            // A quantity counts only when it is set and non-zero.
                                            if ((ligneContext.Quantite1 != null && ligneContext.Quantite1 != 0) || (ligneContext.Quantite2 != null && ligneContext.Quantite2 != 0))
                                            {
                                                saisieQuantites = true;
                                            }
                                        }
                                        // A new edit is begun only after the lines are in place,
                                        // and the totals and quantity flag are written within it.
                                        this.CurrentItem.BeginEdit();
                                        this.CurrentItem.TotalCredit = totalCredit;
                                        this.CurrentItem.TotalDebit = totalDebit;
                                        this.CurrentItem.SetValueWithoutEdit(SaisieBalanceUIView.SaisieQuantitesProperty, saisieQuantites);
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // The service is released whether the load succeeds or throws; positioning on
                    // the first line follows whenever the imported period loaded.
                    ServiceStreamingHelper.LibererServiceStreaming(serviceBalanceSaisie);
                }
                
                this.SePositionnerSurPremiereLigne();
            }
        }

        /// <summary>
        /// Returns the period when the business result passes the check and null otherwise, so
        /// callers test for null.
        /// </summary>
        private Periode ChargerPeriode(Guid idDossier, Guid idPeriode)
		{
			var reponse = this.PeriodeProvider.ChargerPeriodeParId(idDossier, idPeriode);
			if (this.CheckBusinessResult(reponse))
			{
				return reponse.Value;
			}
			return null;
		}
		#endregion
		#endregion

		#region InitialiserContexte

		/// <summary>
		/// Initialisation du contexte
		/// </summary>
		/// <param name="contexte"></param>
		public void InitialiserContexte(ContexteSaisieBalance contexte)
		{
			// With a null context or parameter no entity is built, but the lookup initializers
			// below are still attached.
			if (contexte != null && contexte.Parametre != null)
			{
				this.TypeSaisie = contexte.Parametre.ModeSaisie;
				BusinessResult<SaisieBalanceUI> saisieBalanceBR = new BusinessResult<SaisieBalanceUI>();
				switch(this.TypeSaisie)
				{
					case TypeSaisieBalance.Classique:
						var contextDossierCourant = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
						// A classic entry starts from the current dossier and its default
						// exercise.
						saisieBalanceBR = SaisieBalanceUIRules.InitialiserSaisieBalanceClassique(contextDossierCourant.DossierCourant.Id, contextDossierCourant.IdentifiantExerciceParDefaut, this.PeriodeProvider);
						if(CheckBusinessResult(saisieBalanceBR) && saisieBalanceBR.Value != null)
						{
							this.CurrentEntity = saisieBalanceBR.Value;
						}
						break;
					case TypeSaisieBalance.Situation:
						// A situation starts from the period given in the parameter, then its
						// existing situation lines are loaded into the entity.
						saisieBalanceBR = SaisieBalanceUIRules.InitialiserBalanceSituation(contexte.Parametre.PeriodeId, this.PeriodeProvider, this.ExerciceProvider, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);
						if(CheckBusinessResult(saisieBalanceBR) && saisieBalanceBR.Value != null)
						{
							this.CurrentEntity = saisieBalanceBR.Value;
							this.ChargerListeLigneBalanceSituation(this.CurrentItem.PeriodeId);
						}
						break;
				}
			}

			// Attached on every call, keyed by the view property; they read CurrentItem only when
			// a lookup opens, so they use whatever entity is current then.
			CompteIntervalleLookupModule.LookupEvents[SaisieBalance.LigneBalanceUIView.NumeroCompteProperty].Initialize += SaisieBalanceModule_Initialize_Compte;
			JournalLookupModule.LookupEvents[SaisieBalance.SaisieBalanceClassiqueUIView.JournalIdProperty].Initialize += SaisieBalanceModule_Initialize;
		}
		#endregion
	}
}
