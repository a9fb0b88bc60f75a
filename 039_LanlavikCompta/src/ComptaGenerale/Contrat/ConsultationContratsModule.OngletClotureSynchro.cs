using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Xaml;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Data.Totalization;
using Lanlavik.Exceptions;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Contrat;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Module de consultation des contrats.
    /// </summary>
    public partial class ConsultationContratsModule : UICustomModule<RacineConsultationContratVisuel>, IDisposable, INotificationModule
    {
        /// <summary>
        /// Gestion du filtre des lignes du contrat permettant de n'afficher que celles ayant au moins un montant saisi.
        /// </summary>
        /// <param name="sender">Le ListView des contrats.</param>
        /// <param name="e">Les arguments de l'évènement.</param>
        private void LignesMouvementProperty_PreviewFilter(object sender, PreviewFilterEventArgs<ContratConsultationContratVisuelView> e)
        {
            e.Accept = !e.EntityView.IsVide;
        }

        /// <summary>
        /// Initialise les options de l'onglet Clôture.
        /// </summary>
        private void InitialisationOngletCloture()
        {
            // The preview handler can cancel a row change before it happens. The change handler
            // runs only once the change has been accepted.
            LignesClotureProperty.PreviewCurrentItemChange += LignesClotureProperty_PreviewCurrentItemChange;
            LignesClotureProperty.CurrentItemChange += LignesClotureProperty_CurrentItemChange;
            //Initialisation du dataTotal
            InitDataTotalLignesCloture();
        }

        /// <summary>
        /// Gestion du changement de champ courant du ListViewSummary Lignes de clôture.
        /// </summary>
        /// <param name="sender">Le ListView de lignes du contrat.</param>
        /// <param name="e">Les arguments de l'évènement.</param>
        private void LignesClotureProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<LigneClotureConsultationContratVisuelView> e)
        {
            // The current item is null when the selection is cleared, and the document viewer is
            // then left as it is.
            if (e.NewCurrentItem != null)
            {
                GEDHelper.MetAJourVisuGEDConsultation<ContratConsultationContratVisuel, ContratConsultationContratVisuelView>(e.NewCurrentItem.Contrat, e.NewCurrentItem.Module.ServiceGEDInteropVisu);
            }
        }

        /// <summary>
        /// Gestion d'initialisation du dataTotal de ListViewListeLignesCloture.
        /// </summary>
        private void InitDataTotalLignesCloture()
        {
            ListView<LigneClotureConsultationContratVisuelView> listeLignesCloture = LignesCloture;

            // Sums and the account grouping tree are registered only on the first call. Later
            // calls only drop the selected-item totals, so sums are never registered twice.
            if (!listeLignesCloture.DataTotal.IsInitialized)
            {
                listeLignesCloture.DataTotal.AddSum(LigneClotureConsultationContratVisuelView.MontantChgeCADebutProperty.Name);
                listeLignesCloture.DataTotal.AddSum(LigneClotureConsultationContratVisuelView.MontantChgeAPDebutProperty.Name);
                listeLignesCloture.DataTotal.AddSum(LigneClotureConsultationContratVisuelView.MontantLoyersPeriodeProperty.Name);
                listeLignesCloture.DataTotal.AddSum(LigneClotureConsultationContratVisuelView.MontantCCAProperty.Name);
                listeLignesCloture.DataTotal.AddSum(LigneClotureConsultationContratVisuelView.MontantCAPProperty.Name);
                listeLignesCloture.DataTotal.AddSum(LigneClotureConsultationContratVisuelView.MontantTVAsurCAPProperty.Name);
                listeLignesCloture.DataTotal.AddSum(LigneClotureConsultationContratVisuelView.MontantChargesNettesProperty.Name);
                listeLignesCloture.DataTotal.AddSum(LigneClotureConsultationContratVisuelView.MontantChargesComptabiliteProperty.Name);
                listeLignesCloture.DataTotal.AddSum(LigneClotureConsultationContratVisuelView.MontantEcartProperty.Name);
                listeLignesCloture.DataTotal.InitTree("CompteRegroupement");
            }
            else
            {
                listeLignesCloture.RemoveDataTotalSelectedItems();
            }
            // Totals are initialised before the selected-item totals are rebuilt on top of them.
            listeLignesCloture.InitTotals();
            listeLignesCloture.InitDataTotalSelectedItems();
        }

        /// <summary>
        /// Initialise les regroupements de l'onglet Clôture.
        /// </summary>
        private void InitialisationRegroupementOngletCloture()
        {
            if (CanGroupGridCloture())
            {
                LignesCloture.GroupDescriptions.Add(new ExtendedPropertyGroupDescription("CompteRegroupement"));
            }
        }

        /// <summary>
        /// Initialise les tris de l'onglet Clôture.
        /// </summary>
        private void InitialisationTriOngletCloture()
        {
            // DeferRefresh makes the view re-sort once after all keys are added. The order of the
            // adds sets priority: account first, then realisation date, number and order number.
            using (LignesCloture.DeferRefresh())
            {
                LignesCloture.SortDescriptions.Add(new SortDescription("Compte", ListSortDirection.Ascending));
                LignesCloture.SortDescriptions.Add(new SortDescription("Contrat.DateRealisation", ListSortDirection.Ascending));
                LignesCloture.SortDescriptions.Add(new SortDescription("Contrat.Numero", ListSortDirection.Ascending));
                LignesCloture.SortDescriptions.Add(new SortDescription("Contrat.NumeroOrdre", ListSortDirection.Ascending));
            }
        }

        /// <summary>
        /// Clôture en cours.
        /// </summary>
        /// <param name="sender">Le ListView.</param>
        /// <param name="e">Les informations de l'événement.</param>
        private static void LignesClotureProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<LigneClotureConsultationContratVisuelView> e)
        {
            // This handler is static, so it reaches the module through the list's Owner. It acts
            // only while the closing tab is the current tab. Setting Handled to true cancels the
            // selection change.
            ListView<LigneClotureConsultationContratVisuelView> listeGrdLignesCloture = sender as ListView<LigneClotureConsultationContratVisuelView>;
            if (listeGrdLignesCloture != null)
            {
                ConsultationContratsModule consultationModule = listeGrdLignesCloture.Owner as ConsultationContratsModule;
                if (consultationModule != null && consultationModule.EnumIndexOngletCourant == EnumIndexCourant.OngletCloture)
                {
                    if (!consultationModule.PeutChangerSelectionCourante())
                    {
                        e.Handled = true;
                        return;
                    }
                    // Pending edits are saved and the row stays in modification mode. If the save
                    // fails, the change is cancelled so the edits on the current row are not lost.
                    e.Handled = !consultationModule.SaveExecutedDefault(EnumModeModification.ResterEnModification);
                }
            }
        }
    }

    /// <summary>
    /// Partie du module dédiée à la synchronisation du module avec l'édition d'écritures.
    /// </summary>
    public partial class ConsultationContratsModule : UICustomModule<RacineConsultationContratVisuel>, IDisposable, INotificationModule
    {
        #region Synchro fenêtre

        /// <summary>
        /// Fenêtre de saisie de clôture du contrat ou du lot de contrats à modifier ou consulter.
        /// </summary>
        public EntityLocalUIContext EntityContext
        {
            get
            {
                return _entityContext;
            }
        }

        /// <summary>
        /// Initialise les options de la synchronisation du Rafraichissement.
        /// </summary>
        private void InitialiserSynchronisationFenetres()
        {
            if (EntityContext != null)
            {
                EntityContext.EntityAction += EntityContext_EntityAction;
                EntityContext.Detaching += EntityContext_Detaching;
            }
        }

        /// <summary>
        /// Libère le contexte de synchronisation.
        /// </summary>
        public void LibererSynchroContexte()
        {
            if (EntityContext != null)
            {
                EntityContext.Detach(this);
            }
        }

        /// <summary>
        /// Libère les options de la synchronisation du Rafraichissement.
        /// </summary>
        /// <param name="sender">les données liées au contexte de synchronisation.</param>
        /// <param name="e">les arguments lié au contexte de synchronisation.</param>
        private void EntityContext_Detaching(object sender, LocalUIContextDetachingEventArgs e)
        {
            if (EntityContext != null)
            {
                // Unsubscribing and clearing the field makes later calls to
                // PeutChangerSelectionCourante return true and ChangementSelectionCourante do
                // nothing.
                EntityContext.Detaching -= EntityContext_Detaching;
                EntityContext.EntityAction -= EntityContext_EntityAction;
                _entityContext = null;
            }
        }

        /// <summary>
        /// Déclenche le rafraichissement de la fenêtre ouverte.
        /// </summary>
        /// <param name="sender">Les données liées au contexte de synchronisation.</param>
        /// <param name="e">Les arguments lié au contexte de synchronisation.</param>
        private void EntityContext_EntityAction(object sender, EntityLocalUIContextEntityActionEventArgs e)
        {
            // While this flag is set, PeutChangerSelectionCourante returns true without asking the
            // entry window. This lets selection changes caused by this refresh go through. The
            // finally block clears it even if ThrowBusinessResult throws.
            _rafraichissementSuiteSaisie = true;
            try
            {
                switch (e.EntityAction)
                {
                    case EnumEntityAction.Saved:
                        // Suite la saisie du clôture de contrats ou la suppresion de ses lignes ou écritures de clôture
                        BusinessResult busResult = new BusinessResult();
                        // Errors from ObtenirFiltre and from the update are gathered in busResult.
                        // They are raised only after the tab and the document viewer are
                        // refreshed, so the screen shows the update even when errors are reported.
                        Adaptateur.MettreAJourConsultationContratApresModification(Entity, ObtenirFiltre(busResult), ExerciceSelection, ExerciceAnalytiqueId, EntityContext.EntityId, null, busResult);
                        ActualiserOngletCourant();

                        GEDHelper.ChargerGEDPourSaisie<ContratConsultationContratVisuel, ContratConsultationContratVisuelView>(Contrats.CurrentItem);

                        ThrowBusinessResult(busResult);
                        break;
                    case EnumEntityAction.Deleted:
                        // A deletion updates the consultation without collecting business errors.
                        Adaptateur.MettreAJourConsultationContratApresSuppression(Entity, EntityContext.EntityId);
                        ActualiserOngletCourant();
                        break;
                }
            }
            finally
            {
                _rafraichissementSuiteSaisie = false;
            }
        }


        /// <summary>
        /// Est-ce que la sélection courante peut être changée
        /// </summary>
        public bool PeutChangerSelectionCourante()
        {
            // When there is no synchronisation context, or a refresh triggered by the entry window
            // is in progress, the change is always allowed.
            if (EntityContext != null && !_rafraichissementSuiteSaisie)
            {
                bool peutChanger = EntityContext.CanChange();
                // The warning is shown only when _isShowDialogBoxInformation is set. The refusal
                // applies either way.
                if (!peutChanger && _isShowDialogBoxInformation)
                {
                    DialogBox.Warning("ComptaGenerale.Contrat.ConsultationContratsForm.SynchroSaisieElementEnModification");
                }

                return peutChanger;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Met à jour l'identifiant de la fenetre de saisie s'il y a un contexte de sycnhornisation.
        /// </summary>
        /// <param name="contratId">Identifiant du contrat.</param>
        public void ChangementSelectionCourante(Guid contratId)
        {
            if (EntityContext != null)
            {
                EntityContext.TryChangeEntityId(contratId);
            }
        }
        #endregion

        #region Gestion du service GED pour les panneaux de visualisation

        /// <summary>
        /// Libère les instances du visualiseur GED
        /// </summary>
        public void LibererVisualiseurGED()
        {
            // The field is passed rather than the property, so releasing does not create a service
            // that was never used.
            GEDHelper.LibererVisualiseurGED(_serviceGEDInteropVisu);
        }

        /// <summary>
        /// Retourne le service GED de visualisation
        /// </summary>
        public GedInteropServiceSender ServiceGEDInteropVisu
        {
            get
            {
                if (this._serviceGEDInteropVisu == null)
                {
                    this._serviceGEDInteropVisu = new GedInteropServiceSender();
                }

                return this._serviceGEDInteropVisu;
            }
        }

        #endregion

        #region Poste/Dépose du module

        /// <summary>
        /// Retourne la visibilité du statut de pose du module sous forme d'Image
        /// </summary>
        [DependOn("EtatVisaModule")]
        public Visibility VisibilityVisaModuleImage
        {
            get
            {
                // NonVise hides the image. Any value other than the three handled ones throws
                // EnumException, in this property and in the three below.
                switch (this.EtatVisaModule)
                {
                    case EnumTypeVisa.NonVise:
                        return Visibility.Collapsed;
                    case EnumTypeVisa.Vise:
                    case EnumTypeVisa.ViseAnterieurement:
                        return Visibility.Visible;
                    default:
                        throw new EnumException(this.EtatVisaModule);
                }
            }
        }

        /// <summary>
        /// Retourne l'opacité du statut de pose du module sous forme d'Image
        /// </summary>
        [DependOn("EtatVisaModule")]
        public double OpacityVisaModuleImage
        {
            get
            {
                switch (this.EtatVisaModule)
                {
                    case EnumTypeVisa.NonVise:
                        return 1;
                    case EnumTypeVisa.Vise:
                        return 1;
                    case EnumTypeVisa.ViseAnterieurement:
                        // A stamp that was withdrawn stays visible but dimmed.
                        return 0.3;
                    default:
                        throw new EnumException(this.EtatVisaModule);
                }
            }
        }

        /// <summary>
        /// Retourne le grant du statut de pose du module sous forme d'Image
        /// </summary>
        [DependOn("EtatVisaModule")]
        public RightType RightTypeVisaModuleImage
        {
            get
            {
                switch (this.EtatVisaModule)
                {
                    case EnumTypeVisa.NonVise:
                        return RightType.Hidden;
                    case EnumTypeVisa.Vise:
                        return RightType.Update;
                    case EnumTypeVisa.ViseAnterieurement:
                        return RightType.Update;
                    default:
                        throw new EnumException(this.EtatVisaModule);
                }
            }
        }

        /// <summary>
        /// Retourne la tootlip du statut de pose du module
        /// </summary>
        [DependOn("EtatVisaModule")]
        public string ToolTipPoseDeposeVisaModule
        {
            get
            {
                switch (this.EtatVisaModule)
                {
                    case EnumTypeVisa.NonVise:
                        return null;
                    case EnumTypeVisa.Vise:
                        return string.Format(CultureInfo.CurrentCulture, GetResource("VisaPose"), this.Entity.CollaborateurPoseVisaModule, this.Entity.DatePoseVisaModule.ToString());
                    case EnumTypeVisa.ViseAnterieurement:
                        // The argument order must match the placeholders of the VisaRetrait
                        // resource: withdrawal collaborator and date, then posting collaborator
                        // and date.
                        return string.Format(CultureInfo.CurrentCulture, GetResource("VisaRetrait"), this.Entity.CollaborateurRetraitVisaModule, this.Entity.DateRetraitVisaModule.ToString(), this.Entity.CollaborateurPoseVisaModule, this.Entity.DatePoseVisaModule.ToString());
                    default:
                        throw new EnumException(this.EtatVisaModule);
                }
            }
        }

        /// <summary>
        /// Retourne ou définit le statut de poste/dépôt du visa du module.
        /// </summary>
        public EnumTypeVisa EtatVisaModule
        {
            get
            {
                return GetValue<EnumTypeVisa>(EtatVisaModuleProperty);
            }
            set
            {
                SetValue<EnumTypeVisa>(EtatVisaModuleProperty, value);
            }
        }
        #endregion

        #region Méthodes métiers

        /// <summary>
        /// Test si le filtre de recherche est complet.
        /// </summary>
        public bool EstFiltreComplet()
        {
            // The filter is complete only with no account bounds, every contract state, no
            // simulation, every asset type selected and IsHorsExerciceEtHorsSituation false.
            if (!string.IsNullOrEmpty(Filtre.CompteDebut))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(Filtre.CompteFin))
            {
                return false;
            }
            if (Filtre.EtatContrat != EnumEtatContrat.Tous)
            {
                return false;
            }
            if (Filtre.Simulation)
            {
                return false;
            }
            // The selected count must equal the number of EnumTypeBienContrat members, so adding a
            // member to that enum changes this test.
            if (Filtre.TypesDeBienDesContrats.Count != Enum.GetValues(typeof(EnumTypeBienContrat)).Length)
            {
                return false;
            }
            if (IsHorsExerciceEtHorsSituation)
            {
                return false;
            }
            return true;
        }

		/// <summary>
		/// Méthode de viser/dévisér du module.
		/// </summary>
		public void ViserDeviserModule()
        {
            BusinessResult busResult;

            // Pending filter edits are committed first so that the checks and ObtenirFiltre see
            // the final values.
            Filtre.EndEdit();

            // Any edit in progress is saved and the tab switched to read mode before the stamp is
            // processed.
            if (ModeFonctionnementOngletCourant == EnumModeFonctionnementOnglet.ModeModification)
            {
                SaveExecutedDefault(EnumModeModification.PasserEnLecture);
            }

            busResult = ConsultationModuleRules.VerifierPoseVisaModulePossible(
                EtatVisaModule,
                ExerciceSelection,
                PeriodeSelection,
                Filtre.DateDebut,
                Filtre.DateFin
            );

            BusinessResult<List<Exercice>> exercicesResult = null;

            if (busResult.IsSuccess)
            {
                // Filter completeness is required only when the module is not currently stamped.
                // The user may cancel the whole operation; on OK, InitialisationDonnees runs
                // before continuing.
                if (EtatVisaModule != EnumTypeVisa.Vise && !EstFiltreComplet())
                {
                    if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModule.FiltreIncompatibleVisaModule"), MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                    {
                        return;
                    }

                    InitialisationDonnees();
                }

                //ouverture de l'onglet cloture
                OuvrirOngletCloture();

                exercicesResult = ExerciceProvider.ObtenirListeExerciceHorsArchive(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId);
                busResult.Merge(exercicesResult);
            }

            if (busResult.IsSuccess)
            {
                BusinessResult businessResultAdapter = null;
                // exercicesResult is assigned only inside the previous success branch. busResult
                // can still be successful here only if that branch ran, so Value is read only once
                // it has been loaded.
                ConsultationContratAdaptateur.VerifierPossibiliteTraiterVisaModule(ObtenirFiltre(busResult), exercicesResult.Value, out businessResultAdapter);
                busResult.Merge(businessResultAdapter);
            }

            // The gap check runs last because it may show dialogs and set Commentaire, and
            // Commentaire is then used to build the stamp sent to the service.
            if (busResult.IsSuccess && VerifierEcartsPreferenceValide())
            {
                // On va faire un visa du module
                List<Contrat> lstContrats = Contrats.Where(c => !c.IsVide).Select(c => ConsultationContratAdaptateur.ReconstruireContrat(c.Entity)).ToList();
                IEnumerable<InfoClotureContrat> lstLigneCloture = LignesCloture.Select(lc => ConsultationContratAdaptateur.ReconstruireInfoClotureContrat(Entity, lc.ContratId));
                BusinessResult busResultWs;
                VisaModule visaModuleOut = ServiceProviderHelper<IVisaContratService>.Instance.EnregistrerVisaModuleContrat(lstContrats, lstLigneCloture, ConsultationContratAdaptateur.ConstruireVisaModuleTravail(Filtre.DateFin, Entity.ReconstruireVisaModule(Commentaire)), out busResultWs);

                busResult.Merge(busResultWs);

                //on recharge les données du visa module
                this.BeginEdit();
                Entity.ValoriserVisaModule(visaModuleOut);
                Commentaire = visaModuleOut.Commentaire;
                EtatVisaModule = VisaRules.CalculerEtatVisaModule(visaModuleOut);
                this.EndEdit();

                //Rafraichir la consultation après dévisa
                if (EtatVisaModule == EnumTypeVisa.ViseAnterieurement)
                {
                    ActualiserConsultation();
                }

                //On met à jour les variables dico de la page de garde
                if (busResultWs.IsSuccess)
                {
                    MajVariablesDico();
                }
            }
            CheckBusinessResult(busResult);
        }

		/// <summary>
		/// Vérifie si les écarts sont au bon niveau
		/// </summary>
		private bool VerifierEcartsPreferenceValide()
		{
			bool retour = true;

			// A null CtrlEcartVisa counts as false. The gap control runs only when the module is
			// not currently stamped, so withdrawing a stamp is never blocked by gaps.
			if ((ManagerPreferenceContrat.Instance.EntitePreference.CtrlEcartVisa ?? false) && EtatVisaModule != EnumTypeVisa.Vise)
			{
				//Ecart Colonne Balance

				decimal ecartColBalance = 0;

				if (Contrats != null)
				{
					if(Contrats.Any())
					{
						// Radicals whose Code appears in the semicolon-separated
						// ListeRadicalNonControle are left out. Signed differences are summed
						// before the absolute value is taken, so gaps of opposite sign cancel. For
						// example, +50 and -30 give 20, not 80.
						ecartColBalance = System.Math.Abs( Radicaux.Where(r => !ManagerPreferenceContrat.Instance.EntitePreference.ListeRadicalNonControle.Split(';').Contains(r.Code)).Select(r => r.MontantCumulComptabilite - r.MontantCumulContrat).Sum()
							);
					}
				}

				//Ecart Colonne Regroupement

				decimal ecartColRegroupement = 0;

				if (LignesCloture != null)
				{
					if(LignesCloture.Any())
					{
						// Only the first line of each account is counted, so each account's
						// regroupement gap enters once, not once per line. A null gap counts as 0.
						// For example, account A at 10 and account B at -4 give |6| = 6.
						ecartColRegroupement = System.Math.Abs(LignesCloture.GroupBy(c => c.Compte).Select(g => g.First().MontantRegroupementEcart ?? 0).Sum()
						);
					}
				}

				//Ecart Toléré

				decimal ecartTolere = ManagerPreferenceContrat.Instance.EntitePreference.MontantEcartTolere ?? 0;

				// The larger of the two gaps is compared with the tolerance, and only a strictly
				// greater gap triggers the control. For example, gaps of 12 and 8 with a tolerance
				// of 10 trigger it, while a gap of exactly 10 does not.
				decimal ecartAuDessus = Math.Max(ecartColBalance, ecartColRegroupement);

				if (ecartAuDessus > ecartTolere)
				{
					// TypeCtrlEcartId must have a value here, because .Value on an empty nullable
					// throws InvalidOperationException.
					if (ManagerPreferenceContrat.Instance.EntitePreference.TypeCtrlEcartId.Value == EnumTypeControleEcart.EcartNonTolere)
					{
						DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModule.EcartNonTolereVisaModuleV2", ecartTolere.ToStringMontantFormate(2).Trim()));

						retour = false;
					}
					else
					{
						DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModule.EcartTolereAvecCommentaireVisaModuleV2", ecartTolere.ToStringMontantFormate(2).Trim()));

						// The dialog starts from the current comment. On OK the edited comment
						// replaces Commentaire, which is later sent with the stamp.
						CommentaireVisuel commentaireVisuel = new CommentaireVisuel()
						{
							Commentaire = Commentaire
						};

						if (UIFormProxy<CommentaireFormProxy>.Instance.ShowModalWithButtonOKActivated(commentaireVisuel, RightType.Update) == DialogResult.OK)
						{
							Commentaire = commentaireVisuel.Commentaire;

							retour = true;
						}
						else
						{
							DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModule.VisaPasPoseSuiteSaisieCommentaire"));

							retour = false;
						}
					}
				}
			}

			return retour;
		}

        #region IDisposable

        /// <summary>
        /// Libération des éléments visuels.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Libération des éléments visuels.
        /// </summary>
        /// <param name="disposing">Indique si la libération est demandée explicitement.</param>
        protected virtual void Dispose(bool disposing)
        {
            // _disposed makes repeat calls do nothing. The document viewer is released only on an
            // explicit Dispose.
            if (!this._disposed)
            {
                if (disposing)
                {
                    this.LibererVisualiseurGED();
                    if (ConfigurationBinding.Module == this)
                        ConfigurationBinding.Module = null;
                }

                this._disposed = true;
            }
        }
        #endregion
        #endregion

        #region ChefDeFile

        /// <summary>
        /// Méthode de notification d'écriture
        /// </summary>
        private void NotifierModifEcriture()
        {
            // The message is queued first and then sent with any others already queued.
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.Ecriture);
            NotificationManager.EnvoyerMessages();
        }

        /// <summary>
        /// Retourne le service de Notification
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                    // The manager listens to every message type.
                    _notificationManager.TypesMessageAEcouter = TypeMessageNotification.TousLesTypes;
                }
                return _notificationManager;
            }
        }

        /// <summary>
        /// Met à jour le module en cours suite à la réception de message
        /// </summary>
        public void TraiterMessagesRecus()
        {
        }


        #endregion
    }
}
