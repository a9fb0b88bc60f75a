namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Data.Totalization;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Lookups;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;

    /// <summary>
    /// Module de consultation des TVA non réglées
    /// </summary>
    public class ConsultationTVANonRegleeModule : UIItemModule<ConsultationTVANonRegleeUI, ConsultationTVANonRegleeUIView>, IContexteInitialiseur<ContexteInformationBase<ParametreDeclarationTVACompteTiers>>, INotificationModule
    {
        #region Constantes      /*******************************************************************************/

        private const string Cst_ResourcesContext = "ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonRegleeForm";

        private const string Cst_RecalculIntegraliteTVAEncaisInformation = ".RecalculIntegraliteTVAEncais";

        #endregion

        #region Descriptions des propriétés      /*******************************************************************************/

        /// <summary>
        /// Description de la propriété DossierId
        /// </summary>
        public static readonly ViewValueProperty<ConsultationTVANonRegleeModule, Guid> DossierIdProperty = new ViewValueProperty<ConsultationTVANonRegleeModule, Guid>("DossierId");

        /// <summary>
        /// Description de la propriété ExerciceId
        /// </summary>
        public static readonly ViewValueProperty<ConsultationTVANonRegleeModule, Guid> ExerciceIdProperty = new ViewValueProperty<ConsultationTVANonRegleeModule, Guid>("ExerciceId");

        /// <summary>
        /// Description de la propriété DeclTVACourantId
        /// </summary>
        public static readonly ViewValueProperty<ConsultationTVANonRegleeModule, Guid> DeclTVACourantIdProperty = new ViewValueProperty<ConsultationTVANonRegleeModule, Guid>("DeclTVACourantId");

        /// <summary>
        /// Description de la propriété CompteTiersCourantId
        /// </summary>
        public static readonly ViewValueProperty<ConsultationTVANonRegleeModule, Guid?> CompteTiersCourantIdProperty = new ViewValueProperty<ConsultationTVANonRegleeModule, Guid?>("CompteTiersCourantId");

        /// <summary>
        /// Description de la propriété EcriRegulEncaisId
        /// </summary>
        public static readonly ViewValueProperty<ConsultationTVANonRegleeModule, Guid?> EcriRegulEncaisIdProperty = new ViewValueProperty<ConsultationTVANonRegleeModule, Guid?>("EcriRegulEncaisId");

        /// <summary>
        /// Description de la propriété SoldeTTCCompte
        /// </summary>
        public static readonly ViewValueProperty<ConsultationTVANonRegleeModule, string> SoldeTTCCompteProperty = new ViewValueProperty<ConsultationTVANonRegleeModule, string>("SoldeTTCCompte");

        /// <summary>
        /// Description de la propriété DateDeclTva
        /// </summary>
        public static readonly ViewValueProperty<ConsultationTVANonRegleeModule, DateTime> DateDeclTvaProperty = new ViewValueProperty<ConsultationTVANonRegleeModule, DateTime>("DateDeclTva");

        /// <summary>
        /// Description de la propriété EstPossibleReCalculerTVAEncais
        /// </summary>
        public static readonly ViewValueProperty<ConsultationTVANonRegleeModule, bool> EstPossibleReCalculerTVAEncaisProperty = new ViewValueProperty<ConsultationTVANonRegleeModule, bool>("EstPossibleReCalculerTVAEncais");

        /// <summary>
        /// Description de la propriété EstPossibleReCalculerTVAEncaisUnCpt
        /// </summary>
        public static readonly ViewValueProperty<ConsultationTVANonRegleeModule, bool> EstPossibleReCalculerTVAEncaisUnCptProperty = new ViewValueProperty<ConsultationTVANonRegleeModule, bool>("EstPossibleReCalculerTVAEncaisUnCpt");

        /// <summary>
        /// Description de la commande RecalculerTVAEncaisCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationTVANonRegleeModule> RecalculerTVAEncaisCommandProperty = new ViewCommandProperty<ConsultationTVANonRegleeModule>("RecalculerTVAEncaisCommand", RecalculerTVAEncaisCommandProperty_Execute, RecalculerTVAEncaisCommandProperty_CanExecute);

        /// <summary>
        /// Description de la commande RecalculerTVACptTiersCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationTVANonRegleeModule> RecalculerTVACptTiersCommandProperty = new ViewCommandProperty<ConsultationTVANonRegleeModule>("RecalculerTVACptTiersCommand", RecalculerTVACptTiersCommandProperty_Execute, RecalculerTVACptTiersCommandProperty_CanExecute, new ExtendedKeyGesture(Key.F5));

        /// <summary>
        /// Description de la commande OuvrirGrandLivreCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationTVANonRegleeModule> OuvrirGrandLivreCommandProperty = new ViewCommandProperty<ConsultationTVANonRegleeModule>("OuvrirGrandLivreCommand", OuvrirGrandLivreCommandProperty_Execute, new ExtendedKeyGesture(Key.F9));

        /// <summary>
        /// Description de la commande OuvrirRepartTVATiersDetailCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationTVANonRegleeModule> OuvrirRepartTVATiersDetailCommandProperty = new ViewCommandProperty<ConsultationTVANonRegleeModule>("OuvrirRepartTVATiersDetailCommand", OuvrirRepartTVATiersDetailCommandProperty_Execute, OuvrirRepartTVATiersDetailCommandProperty_CanExecute, new ExtendedKeyGesture(Key.F8));

        /// <summary>
        /// Description de la commande AffectationEnLotCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationTVANonRegleeModule> AffectationEnLotCommandProperty = new ViewCommandProperty<ConsultationTVANonRegleeModule>("AffectationEnLotCommand", AffectationEnLotCommandProperty_Execute);

        #endregion

        #region Constructeurs      /*******************************************************************************/

        /// <summary>
        /// Abonnement aux événements des descriptions de propriétés
        /// </summary>
        static ConsultationTVANonRegleeModule()
        {
            DeclTVACourantIdProperty.Changed += DeclTVACourantIdProperty_Changed;
            CompteTiersCourantIdProperty.Changed += CompteTiersCourantIdProperty_Changed;
            CompteTiersCourantIdProperty.Changing += CompteTiersCourantIdProperty_Changing;

            // S'il n'y a pas de clé de tri, on en ajoute une sur l'identifiant du mouvement afin d'avoir un ordre stable
            ConsultationTVANonRegleeUIView.ListeDeclTVATiersMvtDetailProperty.SortDescriptionsChanged += ListeDeclTVATiersMvtDetailProperty_SortDescriptionsChanged;
        }

        /// <summary>
        /// Initialisation du module et des notifications
        /// </summary>
        public ConsultationTVANonRegleeModule()
        {
            // These handlers are attached on a shared instance for every module created and are
            // never detached.
            DeclarationTVATiersMvtDetailUIView.DeclarationTVATiersMvtDetailUIViewInstance.Initialized += DeclarationTVATiersMvtDetailUIViewInstance_Initialized;

            // S'il y a des modifications en base
            DeclarationTVATiersMvtDetailUIView.DeclarationTVATiersMvtDetailUIViewInstance.Validating += DeclarationTVATiersMvtDetailUIViewInstance_Validating;

            ConsultationTVANonRegleeUIView.ListeDeclTVATiersMvtDetailProperty.CurrentItemChange += ListeDeclTVATiersMvtDetailProperty_CurrentItemChange;

            // Pour connaître le compte de TVA en cours d'exercice et récupérer ses informations pour l'IHM
            DeclTVATiersNonRegleeView.DeclTVATiersNonRegleeViewInstance.Initialized += DeclTVATiersNonRegleeViewInstance_Initialized;

            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.RefreshExecuted += Manager_RefreshExecuted;

            // Gestion des changements de code et de taux sur les lignes
            CodeTVALookupModule.LookupEvents[DeclarationTVATiersMvtDetailUIView.TVAIdProperty].Initialize += LookupCodeTVAModule_Initialize;
            TauxTVALookupModule.LookupEvents[DeclarationTVATiersMvtDetailUIView.TauxTVAProperty].Initialize += LookupTauxTVAModule_Initialize;

            NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
        }

        #endregion

        /// <summary>
        /// Evénement levé pour positionner le focus sur le contrôle de saisie de la ListeDeclTVATiersMvtDetail (après modification de la tva - ex fond rouge pour tva non lettrée)
        /// </summary>
        public event EventHandler PositionnerFocusSurListeDeclTVATiersMvtDetailEvent;

        /// <summary>
        /// TVA DataProvider.
        /// </summary>
        private TVADataProvider TVADataProvider
        {
            get { return InstanceFor<TVADataProvider>(TVADataProvider.Description); }
        }

        /// <summary>
        /// Compte DataProvider.
        /// </summary>
        public CompteDataProvider CompteProvider
        {
            get { return InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
        }

        /// <summary>
        /// Récupération du dataprovider
        /// </summary>
        public DeclarationTVADataProvider DeclarationTVADataProvider
        {
            get { return InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description); }
        }

        /// <summary>
        /// Récupération du dataprovider
        /// </summary>
        public DeclarationTVATiersDataProvider DeclarationTVATiersDataProvider
        {
            get { return InstanceFor<DeclarationTVATiersDataProvider>(DeclarationTVATiersDataProvider.Description); }
        }

        #region Handlers        /*******************************************************************************/

        /// <summary>
        /// Méthode gérant l'événement Initialize pour le lookup CodeTVA
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private void LookupCodeTVAModule_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            // Définition des filtres lors de l'entrée sur le lookup
            e.Params.DossierId = DossierId;
            e.Params.ExerciceId = ExerciceId;
            e.Params.AutoriseSaisieInexistant = false; // La saisie de comptes inexistants n'est pas autorisée dans le Lookup des comptes en module de création
            e.Params.ActiverGestionEtalon = true;

            e.Params.AutoriseCreationAutomatique = true;
        }

        /// <summary>
        /// Méthode gérant l'événement Initialize pour le lookup TauxTVA
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private void LookupTauxTVAModule_Initialize(object sender, InitializeLookupModuleEventArgs<TauxTVALookupParams> e)
        {
            var declTVATiersMvtDetail = sender as DeclarationTVATiersMvtDetailUIView;
            if (declTVATiersMvtDetail == null)
            {
                return;
            }

            // Définition des filtres lors de l'entrée sur le lookup
            e.Params.DossierId = DossierId;
            // With no TVA code on the line, Guid.Empty is passed as the TVA filter.
            e.Params.TVAId = declTVATiersMvtDetail.TVAId.GetValueOrDefault();
            // Start and end are both the declaration date, so only rates valid on that day are
            // offered.
            e.Params.DateDebut = DateDeclTva;

            // Le taux doit ne pas être périmé le jour de la déclaration
            e.Params.DateFin = DateDeclTva;
        }

        /// <summary>
        /// Méthode gérant l'événement Initialized du DataProvider DeclTVATiersNonReglee
        /// Permet de compléter le champ Compte de l'entité DeclTVATiersNonReglee (non alimenté par le service)
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private void DeclTVATiersNonRegleeViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView> e)
        {
            // Clones skip this step, so no database reads happen during a reset; the Compte field
            // is filled only for real loads.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                //Empêche les consultations en base lors de la réinitialisation 
                return;
            }

            BusinessResult<Guid?> rComptesIdTVA = TVADataProvider.DonneCompteIdTvaAExercice(DossierId, ExerciceId, e.EntityView.TvaId);
            if (CheckBusinessResult(rComptesIdTVA)
                && !rComptesIdTVA.Value.IsNullOrEmpty())
            {
                BusinessResult<Compte> rCompte = CompteProvider.ChargerCompteParId(DossierId, ExerciceId, rComptesIdTVA.Value.Value);
                if (CheckBusinessResult(rCompte)
                    && rCompte.Value != null)
                {
                    e.EntityView.Compte = rCompte.Value.CompteInfosBase.Compte;
                }
            }
        }

        /// <summary>
        /// Méthode gérant l'événement CurrentItemChange de la ListeDeclTVATiersMvtDetail
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private void ListeDeclTVATiersMvtDetailProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<DeclarationTVATiersMvtDetailUIView> e)
        {
            // S'il y a des modifications en base de l'élément déclaré en modification (ou éditable), il faut enregistrer avant de changer d'élément courant
            if (CurrentItem.ListeDeclTVATiersMvtDetail.Any(l => l.IsModified || l.IsModifying))
            {
                // 0 : No button, 1 : MessageBoxButton.YesNoCancel
                if (Manager.SaveExecutedDefault(this))
                {
                    RechargerListes();

                    // The row is looked up again after the reload because RechargerListes builds
                    // new row objects; if the row is gone, view is null and the focus goes to the
                    // first row.
                    DeclarationTVATiersMvtDetailUIView view = CurrentItem.ListeDeclTVATiersMvtDetail.FirstOrDefault(i => i.MouvementId.IsEqual(e.NewCurrentItem.MouvementId));
                    PositionnerFocusSurListeDeclTVATiersMvtDetail(view);
                }
                else
                {
                    // Refus ou Abandon : annuler le changement d'élément
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Méthode gérant l'événement RefreshExecuted du manager
        /// Pour le compte tiers sélectionné, force le recalcul de la tva encais, si le module le permet
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // A refresh recalculates the current account only when the declaration allows a
            // per-account recalculation.
            if (EstPossibleReCalculerTVAEncaisUnCpt)
            {
                RecalculerTVACptTiersInternal(this);
            }
        }

        /// <summary>
        /// Méthode gérant l'événement SaveExecuted du manager
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            var rSauvegarde = new BusinessResult();
            Wait.EnableWaitStatus();
            try
            {
                // Valorisation de la liste de ligne complétées pour l’enregistrement dans la tablededetail 
                var listeMouvementTVAEnregistree = DeclarationTVATiersMvtDetailUITransformation.ListeDeclTVATiersMvtDetailUIVersListeDeclTVATiersMvt(
                    CurrentItem.ListeDeclTVATiersMvtDetail.GroupBy(l => l.DeclTVATiersMvtId)
                                                          .Where(grp => grp.Any(l => l.IsModified || l.IsModifying))
                                                          .SelectMany(grp => grp.Select(l => l.UpdatingEntity))
                                                          .ToList());

                // Sauvegarde en base de l’ensemble de la déclaration en cours
                rSauvegarde.Merge(Lanlavik.ServiceModel.ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.EnregistrerRepartitionTvaTiers(DossierId, DeclTVACourantId, listeMouvementTVAEnregistree, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, ClientContext.Current.InstalledLicence.Country));

                // Le rechargement liste étant asynchrone, l'appel doit se trouver après l"enregistrement en base d"une ligne
                RechargerListes();
            }
            finally
            {
                Wait.DisableWaitStatus();
            } // La manière la plus simple/propre est de recharger les données plutôt que de tout recalculer en modifiant les montants de la liste et le total

            if (rSauvegarde.IsSuccess)
            {
                NotifierPointageTva();
            }
            // e.Success tells the manager whether the save worked; callers of SaveExecutedDefault
            // use it to decide whether to go on or cancel their action.
            e.Success = CheckBusinessResult(rSauvegarde);
        }

        /// <summary>
        /// Méthode gérant l'événement Validating du DataProvider DeclarationTVATiersMvtDetailUIViewInstance
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private void DeclarationTVATiersMvtDetailUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView> e)
        {
            // All lines sharing the edited line's mouvement are checked together, because the
            // balance rule applies to the whole split of one mouvement.
            List<DeclarationTVATiersMvtDetailUI> listeDetails = CurrentItem.ListeDeclTVATiersMvtDetail
                                                                           .Where(item => item.DeclTVATiersMvtId.IsEqual(e.EntityView.DeclTVATiersMvtId))
                                                                           .Select(item => item.UpdatingEntity)
                                                                           .ToList();

            var listeMouvementTVAEnregistree = DeclarationTVATiersMvtDetailUITransformation.ListeDeclTVATiersMvtDetailUIVersListeDeclTVATiersMvt(listeDetails);

            // Visualiser une erreur si la saisie est impossible. Exemple : saisie en mode etalon d'un montant HT et d'un montant TTC incohérent avec un taux TVA
            if (e.EntityView.ModeTraitementEncais == ModeTraitementEncais.Reconstitution
                && listeDetails.Count > 0)
            {
                foreach (var mouvement in listeMouvementTVAEnregistree)
                {
                    if (e.EntityView.TVAId.HasValue
                        && !CalculTVARules.EstEquilibreRepartitionTvaTiers(mouvement))
                    {
                        e.BusinessResult.AddError(BusinessErrorKindsCompta.TVA.TvaNonRegleeLigneNonEquilibree,
                                                  TVAErrorsCodes.TvaNonRegleeLigneNonEquilibree);
                        break;
                    }
                }
            }

            // Si aucun souci sur la saisie de la ligne, on recalcule les montants TVA Encais suite à la saisie
            if (e.BusinessResult.IsSuccess)
            {
                // After a partial payment, any accepted line forces a full cash-basis
                // recalculation of the declaration; the user is told before it starts.
                if (EcriRegulEncaisId.HasValue)
                {
                    // Informer l'utilisateur que l'intégralité de la TVA Encais va etre cacluée (puisqu'il y a eu un règlement partiel)
                    DialogBox.ShowMessage(Cst_ResourcesContext + Cst_RecalculIntegraliteTVAEncaisInformation, MessageBoxButton.OK);

                    Wait.EnableWaitStatus();
                    try
                    {
                        e.BusinessResult.Merge(ForcerRecalculIntegraliteTVAEncais());
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }
                    if (e.BusinessResult.IsSuccess)
                    {
                        NotifierPointageTva();
                    }
                }
            }
        }

        /// <summary>
        /// Méthode gérant l'événement Changed de la propriété DeclTVACourantId
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void DeclTVACourantIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationTVANonRegleeUI>, ConsultationTVANonRegleeModule, Guid> e)
        {
            // Mise à jour des données associées à la Déclaration en cours
            e.EntityView.CheckBusinessResult(e.EntityView.ChargerInformationsDeclarationTVA());

            // Le module property changued du CompteTiersId déclenche RechargerListes (comme lors du changement du compte par le composant de navigation)

            // On remet à null la valeur CompteTiersCourantId, pour que comme lors de l'affectation du Compte par le sélecteur de NavigationCompte,
            // le changed de CompteTiersCourantId ne se déclenche pas toutes les deux fois lors du changement de déclaration courante.
            e.EntityView.CompteTiersCourantId = null;
        }

        /// <summary>
        /// Méthode gérant l'événement Changed de la propriété CompteTiersCourantId
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void CompteTiersCourantIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationTVANonRegleeUI>, ConsultationTVANonRegleeModule, Guid?> e)
        {
            e.EntityView.RechargerListes();
            e.EntityView.PositionnerFocusSurListeDeclTVATiersMvtDetail(null);
        }

        /// <summary>
        /// Méthode gérant l'événement Changing de la propriété CompteTiersCourantId
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void CompteTiersCourantIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ConsultationTVANonRegleeUI>, ConsultationTVANonRegleeModule, Guid?> e)
        {
            ConsultationTVANonRegleeModule module = e.EntityView;

            if (module != null
                && module.CurrentItem != null
                && !module.CurrentItem.ListeDeclTVATiersMvtDetail.IsNullOrEmpty())
            {
                // 0 : No button, 1 : MessageBoxButton.YesNoCancel
                if (module.CurrentItem.ListeDeclTVATiersMvtDetail.Any(l => l.IsModified || l.IsModifying))
                {
                    // Changing the account is cancelled unless the pending edits are saved; if
                    // there are no edits, the change goes through.
                    e.CancelValue = !module.Manager.SaveExecutedDefault(module);
                }
            }
        }

        /// <summary>
        /// Méthode gérant l'événement SortDescriptionsChanged de la ListeDeclTVATiersMvtDetail
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void ListeDeclTVATiersMvtDetailProperty_SortDescriptionsChanged(object sender, NotifyCollectionChangedEventArgs<DeclarationTVATiersMvtDetailUIView> e)
        {
            // S'il n'y a pas de clé de tri, on en ajoute une sur l'identifiant du mouvement afin d'avoir un ordre stable
            if (!e.ListView.SortDescriptions.Any(sd => sd.PropertyName.Equals(DeclarationTVATiersMvtDetailUIView.MouvementIdProperty.Name, StringComparison.InvariantCultureIgnoreCase)))
            {
                e.ListView.SortDescriptions.Add(new SortDescription(DeclarationTVATiersMvtDetailUIView.MouvementIdProperty.Name, ListSortDirection.Descending));
            }
        }

        /// <summary>
        /// Méthode gérant l'événement Initialized du DataProvider DataDeclarationViewInstance
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private void DeclarationTVATiersMvtDetailUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView> e)
        {
            // Clones keep the lettrage flag they already have, so nothing is recomputed for them.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                // Empêche les consultations en base lors de la réinitialisation 
                return;
            }

            // Actualisation / complétude du EstLettragePosterieurDeclTva à partir de cette nouvelle date (mais sans avoir eu à recharger les opérations en base)
            e.EntityView.ActualiserEstLettragePosterieurDeclTva(DateDeclTva);
        }

        #endregion

        #region Methodes        /****************************************************************************/

        /// <summary>
        /// Initialisation des contextes et lancement de la recherche pour un compte
        /// </summary>
        /// <param name="contexte">Informations de contexte</param>
        public void InitialiserContexte(ContexteInformationBase<ParametreDeclarationTVACompteTiers> contexte)
        {
            // Demande de confirmation sur les changements de contexte utilisateur en mode sélection (interdit en mode création).
            if (CurrentItem != null && !CurrentItem.ListeDeclTVATiersMvtDetail.IsNullOrEmpty())
            {
                if (CurrentItem.ListeDeclTVATiersMvtDetail.Any(l => l.IsModified || l.IsModifying)
                    && !Manager.SaveExecutedDefault(this))
                {
                    return;
                }
            }

            if (contexte == null)
            {
                // A null context becomes empty parameters, which leaves empty Guids for the
                // dossier, the exercice and the declaration.
                contexte = new ContexteInformationBase<ParametreDeclarationTVACompteTiers>(new ParametreDeclarationTVACompteTiers());
            }

            // Initialisation de l'entité du module
            InitialiserEntite();

            DossierId = contexte.Parametre.DossierId;
            ExerciceId = contexte.Parametre.ExerciceId;
            DeclTVACourantId = contexte.Parametre.DeclarationTVAId;

            // An account given in the context wins; otherwise the lowest account number among the
            // declaration's tiers accounts is chosen; with none, no account is selected.
            if (contexte.Parametre.CompteId.HasValue)
            {
                CompteTiersCourantId = contexte.Parametre.CompteId;
            }
            else if (!ListeCptTiers.IsNullOrEmpty())
            {   // Par défaut on sélectionne le premier des comptes tiers concernés 
                CompteTiersCourantId = ListeCptTiers.OrderBy(cpt => cpt.CompteInfosBase.Compte).First().Id;
            }
            PositionnerFocusSurListeDeclTVATiersMvtDetail(null);
        }

        #endregion

        #region Proprietes      /*****************************************************************************/

        /// <summary>
        /// Obtient ou définit l'identifiant du dossier
        /// </summary>
        public Guid DossierId
        {
            get
            {
                return GetValue(DossierIdProperty);
            }

            set
            {
                SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant de l'exercice
        /// </summary>
        public Guid ExerciceId
        {
            get
            {
                return GetValue(ExerciceIdProperty);
            }

            set
            {
                SetValue(ExerciceIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le code de déclaration TVA en cours
        /// </summary>
        public Guid DeclTVACourantId
        {
            get
            {
                return GetValue(DeclTVACourantIdProperty);
            }

            set
            {
                SetValue(DeclTVACourantIdProperty, value);
            }
        }

        /// <summary>
        /// Identifiant du compte tiers en cours d'affichage dans le module.
        /// </summary>
        public Guid? CompteTiersCourantId
        {
            get
            {
                return GetValue(CompteTiersCourantIdProperty);
            }

            set
            {
                SetValue(CompteTiersCourantIdProperty, value);
            }
        }

        /// <summary>
        /// Libellé du compte tiers en cours d'affichage dans le module.
        /// </summary>
        [DependOn("CompteTiersCourantId")]
        public string CompteTiersCourantLibelle
        {
            get
            {
                // Empty or null account gives an empty label; each read hits the account provider
                // again.
                if (!GuidHelper.IsNullOrEmpty(CompteTiersCourantId))
                {
                    // --------------------------- Récupération du compte
                    var compteTiersResult = CompteProvider.ChargerCompteParId(DossierId, ExerciceId, CompteTiersCourantId.Value);
                    if (CheckBusinessResult(compteTiersResult) && compteTiersResult.Value != null)
                    {
                        return compteTiersResult.Value.CompteInfosExercice.Libelle;
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Libellé du solde TTC du compte tiers en cours d'affichage dans le module.
        /// </summary>
        [DependOn("CompteTiersCourantId")]
        public string LibelleSoldeTTCCompte
        {
            get
            {
                if (!GuidHelper.IsNullOrEmpty(CompteTiersCourantId))
                {
                    // --------------------------- Récupération du compte
                    var compteTiersResult = CompteProvider.ChargerCompteParId(DossierId, ExerciceId, CompteTiersCourantId.Value);
                    if (CheckBusinessResult(compteTiersResult) && compteTiersResult.Value != null)
                    {
                        return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonRegleeForm.LibelleSoldeTTCCompte", compteTiersResult.Value.CompteInfosBase.Compte);
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant de l'écriture de régularisation encaissement
        /// </summary>
        public Guid? EcriRegulEncaisId
        {
            get
            {
                return GetValue(EcriRegulEncaisIdProperty);
            }

            set
            {
                SetValue(EcriRegulEncaisIdProperty, value);
            }
        }

        /// <summary>
        /// Permet d'obtenir ou de définir le solde TTC du compte
        /// </summary>
        public string SoldeTTCCompte
        {
            get
            {
                return GetValue(SoldeTTCCompteProperty);
            }

            set
            {
                SetValue(SoldeTTCCompteProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit le date de la déclaration sélectionnée
        /// </summary>
        public DateTime DateDeclTva
        {
            get
            {
                return GetValue(DateDeclTvaProperty);
            }

            set
            {
                SetValue(DateDeclTvaProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la liste des comptes tiers pour la navigation (fonctionne indépendamment du filtre utilisateur).
        /// Il faut ajouter les commandes / boutons de navigation pour utiliser cette liste ordonnée de la plus petite à la plus grande clef de comptes.
        /// </summary>
        private List<Compte> ListeCptTiers { get; set; }

        /// <summary>
        /// Obtient ou définit la liste des comptes tiers dans l'ordre de navigation (données préchargées suite à la validation d'une saisie filtre utilisateur).
        /// </summary>
        private List<Guid> ListeCptNavigation
        {
            get;
            set;
        }

        /// <summary>
        /// Obtient l'entête de l'onglet
        /// </summary>
        [DependOn("DateDeclTva")]
        public string EnteteOnglet
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonRegleeForm.FormTitle", DateDeclTva.ToShortDateString()); }
        }

        /// <summary>
        /// Obtient ou définit si le recalcul de la tva encaissement est possible en mode agrégé (tous les comptes tiers)
        /// </summary>
        public bool EstPossibleReCalculerTVAEncais
        {
            get
            {
                return GetValue(EstPossibleReCalculerTVAEncaisProperty);
            }

            set
            {
                SetValue(EstPossibleReCalculerTVAEncaisProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit si le recalcul de la tva encaissement est possible en mode Détail (un seul compte tiers)
        /// </summary>
        public bool EstPossibleReCalculerTVAEncaisUnCpt
        {
            get
            {
                return GetValue(EstPossibleReCalculerTVAEncaisUnCptProperty);
            }

            set
            {
                SetValue(EstPossibleReCalculerTVAEncaisUnCptProperty, value);
            }
        }
        #endregion

        #region Gestion des commandes        /********************************************************************/

        #region RecalculerTVAEncaisCommand

        /// <summary>
        /// Obtient la commande RecalculerTVAEncaisCommand.
        /// </summary>
        public ViewCommand RecalculerTVAEncaisCommand
        {
            get
            {
                return GetValue(RecalculerTVAEncaisCommandProperty);
            }
        }

        /// <summary>
        /// Méthode gérant l'événement CanExecute de la commande RecalculerTVAEncaisCommand
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void RecalculerTVAEncaisCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVANonRegleeModule> e)
        {
            e.CanExecute = e.EntityView.EstPossibleReCalculerTVAEncais;
        }

        /// <summary>
        /// Méthode gérant l'événement Executed de la commande RecalculerTVAEncaisCommand
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void RecalculerTVAEncaisCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVANonRegleeModule> e)
        {
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                e.EntityView.Recalculer(true);
            }
        }

        #endregion

        #region RecalculerTVACptTiersCommand

        /// <summary>
        /// Obtient la commande RecalculerTVACptTiersCommand.
        /// </summary>
        public ViewCommand RecalculerTVACptTiersCommand
        {
            get
            {
                return GetValue(RecalculerTVACptTiersCommandProperty);
            }
        }

        /// <summary>
        /// Méthode gérant l'événement CanExecute de la commande RecalculerTVACptTiersCommand
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void RecalculerTVACptTiersCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVANonRegleeModule> e)
        {
            e.CanExecute = e.EntityView.EstPossibleReCalculerTVAEncaisUnCpt;
        }

        /// <summary>
        /// Méthode gérant l'événement Executed de la commande RecalculerTVACptTiersCommand
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void RecalculerTVACptTiersCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVANonRegleeModule> e)
        {
            RecalculerTVACptTiersInternal(e.EntityView);
        }

        /// <summary>
        /// Méthode appelée par RecalculerTVACptTiersCommandProperty_Execute pour recalculer en interne la tva du compte
        /// </summary>
        /// <param name="module">Module courant</param>
        private static void RecalculerTVACptTiersInternal(ConsultationTVANonRegleeModule module)
        {
            // Si modif sauvegarde obligatoire (attention, 0 : No button, 1 : MessageBoxButton.YesNoCancel)
            var modif = !module.CurrentItem.ListeDeclTVATiersMvtDetail.IsNullOrEmpty() &&
                           module.CurrentItem.ListeDeclTVATiersMvtDetail.Any(l => l.IsModified || l.IsModifying);

            if (modif && !module.Manager.SaveExecutedDefault(module))
            {
                return;
            }

            BusinessResult rResultat = new BusinessResult();

            if (module.EcriRegulEncaisId.HasValue)
            {
                // Informer l'utilisateur que l'intégralité de la TVA Encais va etre cacluée (puisqu'il y a eu un règlement partiel)
                DialogBox.ShowMessage(Cst_ResourcesContext + Cst_RecalculIntegraliteTVAEncaisInformation, MessageBoxButton.OK);

                Wait.EnableWaitStatus();
                try
                {
                    rResultat.Merge(module.ForcerRecalculIntegraliteTVAEncais());
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
            else if (!modif)
            {
                Wait.EnableWaitStatus();
                try
                {
                    rResultat.Merge(CalculDeclTvaServiceManager.CalculerTVAEncaissementPourUnCompte(module.DossierId, module.DeclTVACourantId, module.CurrentItem.CompteTiersId,
                        module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, // Ne pas supprimer le paramètre : il a la valeur par défaut de ContextDossierCourant.GetTailleNumeroCompteParDefaut
                        ClientContext.Current.InstalledLicence.Country));
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }

            // The declaration is reloaded first so that the flags and the tiers list are current
            // before the lists are rebuilt and other screens are notified.
            if (module.CheckBusinessResult(rResultat))
            {
                if (module.CheckBusinessResult(module.ChargerInformationsDeclarationTVA()))
                {
                    module.RechargerListes();
                    module.NotifierPointageTva();
                }
            }
        }
        #endregion

        #region OuvrirGrandLivreCommand

        /// <summary>
        /// Obtient la commande OuvrirGrandLivreCommand.
        /// </summary>
        public ViewCommand OuvrirGrandLivreCommand
        {
            get
            {
                return GetValue(OuvrirGrandLivreCommandProperty);
            }
        }

        /// <summary>
        /// Méthode gérant l'événement Executed de la commande OuvrirGrandLivreCommand
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void OuvrirGrandLivreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVANonRegleeModule> e)
        {
            // The ledger opens only with the consultation right and a selected account; otherwise
            // the command does nothing, without a message.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre)
                && !e.EntityView.CompteTiersCourantId.IsNullOrEmpty())
            {
                // Accès à l'ouverture du GL tiers en consultation
                // --------------------------- Récupération du compte
                BusinessResult<Compte> BRCompte = e.EntityView.CompteProvider.ChargerCompteParId(e.EntityView.DossierId, e.EntityView.ExerciceId, e.EntityView.CompteTiersCourantId.Value);
                if (e.EntityView.CheckBusinessResult(BRCompte)
                    && BRCompte.Value != null)
                {
                    ConsultationGLFormProxy.Instance.Show(
                        new ContexteInformationGL(
                            new ContexteConsultationGL
                            {
                                Compte = BRCompte.Value.CompteInfosBase.Compte,
                                DateDebutConsultation = null,
                                DateFinConsultation = null,
                                IdMouvementSelectionne = e.EntityView.CurrentItem.ListeDeclTVATiersMvtDetail.CurrentItem.MouvementId
                            }));
                }
            }
        }
        #endregion

        #region OuvrirRepartTVATiersDetailCommand

        /// <summary>
        /// Obtient la commande OuvrirRepartTVATiersDetailCommand.
        /// </summary>
        [DependOn("CurrentItem.ListeDeclTVATiersMvtDetail.CurrentItem.ModeTraitementEncais")]
        [DependOn("CurrentItem.ListeDeclTVATiersMvtDetail.CurrentPosition")]
        public ViewCommand OuvrirRepartTVATiersDetailCommand
        {
            get
            {
                return GetValue(OuvrirRepartTVATiersDetailCommandProperty);
            }
        }

        /// <summary>
        /// Méthode gérant l'événement CanExecute de la commande OuvrirRepartTVATiersDetailCommand
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void OuvrirRepartTVATiersDetailCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVANonRegleeModule> e)
        {
            // Splitting needs a per-account recalculation allowed, a non-empty list and a current
            // row; the row's processing mode then decides.
            if (e.EntityView != null
                && e.EntityView.EstPossibleReCalculerTVAEncaisUnCpt
                && e.EntityView.CurrentItem != null
                && e.EntityView.CurrentItem.ListeDeclTVATiersMvtDetail != null
                && e.EntityView.CurrentItem.ListeDeclTVATiersMvtDetail.CurrentItem != null
                && e.EntityView.CurrentItem.ListeDeclTVATiersMvtDetail.Any()
               )
            {
                e.CanExecute = RepartitionTVANonRegleeRules.EstRepartitionAccessiblePourModeDeTraitement(e.EntityView.CurrentItem.ListeDeclTVATiersMvtDetail.CurrentItem.ModeTraitementEncais);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Méthode gérant l'événement Executed de la commande OuvrirRepartTVATiersDetailCommand
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void OuvrirRepartTVATiersDetailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVANonRegleeModule> e)
        {
            var rResultat = new BusinessResult();

            //: On sauvegarde l'id pour retrouver l'element de la liste qui doit avoir le focus à la fin de l'execution de la commande.
            var currentItemId = e.EntityView.CurrentItem.ListeDeclTVATiersMvtDetail.CurrentItem.DeclTVATiersMvtId;

            var detailTransfert = DeclarationTVATiersMvtDetailUITransformation.TransfertEntitePourEclatementRepartition(e.EntityView.CurrentEntity.ListeDeclTVATiersMvtDetail
                                                                                                                        .Where(detail => detail.DeclTVATiersMvtId.IsEqual(currentItemId))
                                                                                                                        .ToList());

            var result = SaisieLigneTVANonRegleeFormProxy.Instance.AfficherModale(detailTransfert, e.EntityView.ExerciceId);
            // OK reports the mode as Reconstitution, while Cancel passes null; both results are
            // applied, and any other result leaves the data unchanged.
            ModeTraitementEncais? modeTraitementEncaisAvantEclatement = ModeTraitementEncais.Reconstitution;
            if (result == DialogResult.Cancel)
            {
                modeTraitementEncaisAvantEclatement = null;
            }

            if (result == DialogResult.OK || result == DialogResult.Cancel)
            {
                var detailModifie = e.EntityView.CurrentItem.ListeDeclTVATiersMvtDetail.CurrentItem;
                var detailTransfereModifie = DeclarationTVATiersMvtDetailUITransformation.ValoriserEntiteSuiteEclatementRepartition(detailTransfert, detailModifie.UpdatingEntity, modeTraitementEncaisAvantEclatement);
                var liste = new List<DeclarationTVATiersMvt>();
                liste.Add(detailTransfereModifie);

                if (e.EntityView.EcriRegulEncaisId.HasValue)
                {
                    // Informer l'utilisateur que l'intégralité de la TVA Encais va etre cacluée (puisqu'il y a eu un règlement partiel)
                    DialogBox.ShowMessage(Cst_ResourcesContext + Cst_RecalculIntegraliteTVAEncaisInformation, MessageBoxButton.OK);

                    Wait.EnableWaitStatus();
                    try
                    {
                        rResultat.Merge(e.EntityView.ForcerRecalculIntegraliteTVAEncais());
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }
                }
                // The split is saved only if the forced recalculation, when there was one,
                // succeeded.
                if (e.EntityView.CheckBusinessResult(rResultat))
                {
                    // Enregistrer en base la modification de leclatement
                    Wait.EnableWaitStatus();
                    try
                    {
                        rResultat.Merge(Lanlavik.ServiceModel.ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.EnregistrerRepartitionTvaTiers(
                            e.EntityView.DossierId, e.EntityView.DeclTVACourantId, liste, e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, // Ne pas supprimer le paramètre : il a la valeur par défaut de ContextDossierCourant.GetTailleNumeroCompteParDefaut
                            ClientContext.Current.InstalledLicence.Country));
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }
                }
                // Notification and reload happen only when both the recalculation and the save
                // succeeded; otherwise the screen keeps its state.
                if (e.EntityView.CheckBusinessResult(rResultat))
                {
                    e.EntityView.NotifierPointageTva();
                    e.EntityView.RechargerListes();
                }
            }
        }
        #endregion

        #region AffectationEnLotCommand

        /// <summary>
        /// Obtient la commande AffectationEnLotCommand.
        /// </summary>
        public ViewCommand AffectationEnLotCommand
        {
            get
            {
                return GetValue(AffectationEnLotCommandProperty);
            }
        }

        /// <summary>
        /// Méthode gérant l'événement Executed de la commande AffectationEnLotCommand
        /// </summary>
        /// <param name="sender">Composant à l'origine de l'événement</param>
        /// <param name="e">parametre de l'événement</param>
        private static void AffectationEnLotCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVANonRegleeModule> e)
        {
            // The bulk assignment opens only if the current entry is valid.
            if (e.EntityView.Validate(CultureInfo.CurrentUICulture))
            {
                //les lignes non regroupé
                var lignesNonRegroupees = e.EntityView.CurrentItem.ListeDeclTVATiersMvtDetail.GroupBy(l => l.DeclTVATiersMvtId)
                                                                                              .Where(grp => grp.Any(l => l.IsModified || l.IsModifying))
                                                                                              .SelectMany(grp => grp.Select(l => l.UpdatingEntity))
                                                                                              .ToList();

                //les lignes reconstituées pour le controle de coherence avec le lot
                IEnumerable<DeclarationTVATiersMvtDetailUI> lignesReconstituees = e.EntityView.CurrentItem.ListeDeclTVATiersMvtDetail
                                                                                                          .Where(mvt => !mvt.EstLigneRepartie)
                                                                                                          .Select(mvtView => mvtView.UpdatingEntity);
                //les lignes non repartie
                lignesReconstituees = lignesReconstituees.Where(mvt=>mvt.ModeTraitementEncais != ModeTraitementEncais.Aucun);

                if (AffectationLotCodeTVAFormProxy.Instance.AfficherModale(e.EntityView.DossierId, e.EntityView.ExerciceId, e.EntityView.DeclTVACourantId, e.EntityView.DateDeclTva,
                        lignesReconstituees.ToList(), lignesNonRegroupees, e.EntityView.CurrentItem.ListeDeclTVATiersMvtDetail.SortDescriptions) == DialogResult.OK)
                {
                    e.EntityView.RechargerListes();
                }
            }
        }
        #endregion
        #endregion

        #region Methodes privees        /************************************************************************/

        private BusinessResult ChargerInformationsDeclarationTVA()
        {
            var rDeclaration = Lanlavik.ServiceModel.ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(DossierId, DeclTVACourantId, NiveauContenuDeclarationTVA.DeclarationTVACode);

            // Evaluation du recalcul avant test de réussite du chargement de la déclaration
            EstPossibleReCalculerTVAEncais = false;
            EstPossibleReCalculerTVAEncaisUnCpt = false;

            if (CheckBusinessResult(rDeclaration)
                && rDeclaration.Value != null)
            {
                // The declaration date also drives the TVA rate lookup range and the
                // lettrage-after-declaration flag on each line.
                DateDeclTva = rDeclaration.Value.DateDeclaration;
                EcriRegulEncaisId = rDeclaration.Value.EcriRegulEncaisId;

                // Evaluation pour recalcul
                EstPossibleReCalculerTVAEncais = CalculDeclarationTVARules.EstPossibleReCalculerTVAEncais(rDeclaration.Value);
                EstPossibleReCalculerTVAEncaisUnCpt = CalculDeclarationTVARules.EstPossibleCalculerTVAEncais(rDeclaration.Value, true);

                var listeComptesTiers = RecupererListeComptesTiersDeclaration(rDeclaration.Value);
                rDeclaration.Merge(listeComptesTiers);
                // rDeclaration has already merged the account list result, so an error while
                // loading the tiers accounts marks the whole load as failed and shows that error
                // here.
                if (CheckBusinessResult(rDeclaration)
                    && listeComptesTiers.Value != null)
                {
                    ListeCptTiers = listeComptesTiers.Value;
                }
                else
                {
                    ListeCptTiers = new List<Compte>();
                }
            }
            else
            {
                // On failure, the date, the regularisation entry and the tiers list are cleared,
                // so later commands do not act on the previous declaration.
                DateDeclTva = default(DateTime);
                EcriRegulEncaisId = null;
                ListeCptTiers = new List<Compte>();
            }
            return rDeclaration;
        }

        /// <summary>
        /// Force le recalcul de la TVA encaissement quand il a ya eu un règlement partiel sur la période
        /// </summary>
        private BusinessResult ForcerRecalculIntegraliteTVAEncais()
        {
            var rRecalcul = new BusinessResult();

            // Proposer le recalcul de toute l'encaissement sur la période car il ya eu un réglement partiel (ou propoer à l'utilisateur de mettre le filtre en agrégé?)
            rRecalcul.Merge(CalculDeclTvaServiceManager.RecalculerTVAEncaissement(DossierId, DeclTVACourantId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, ClientContext.Current.InstalledLicence.Country, null));

            // Self-refresh
            if (rRecalcul.IsSuccess)
            {
                // The notification is sent before the declaration is reloaded, so other screens
                // are told even if that reload then fails.
                NotifierPointageTva();

                rRecalcul.Merge(ChargerInformationsDeclarationTVA());
            }

            return rRecalcul;
        }

        /// <summary>
        /// Methode permettant de positionner le focus sur une ligne de la liste des déclarations TVA du module
        /// </summary>
        /// <param name="declarationTVATiersMvtDetailUIView">Déclaration TVA concernée (Focus sur la 1ere ligne si vide)</param>
        private void PositionnerFocusSurListeDeclTVATiersMvtDetail(DeclarationTVATiersMvtDetailUIView declarationTVATiersMvtDetailUIView)
        {
            if (CurrentItem != null)
            {
                // Utilisation de dispatcher asynchrone pour retarder le focus (plutôt que de repasser par la boucle d'affichage)
                System.Action DispatcherMethod = () =>
                {
                    bool existeFocus;
                    if (declarationTVATiersMvtDetailUIView == null)
                    {
                        // A null target means "first row"; MoveCurrentToFirst returns false on an
                        // empty list, and then the focus event is not raised.
                        existeFocus = CurrentItem.ListeDeclTVATiersMvtDetail.MoveCurrentToFirst();
                    }
                    else
                    {
                        existeFocus = CurrentItem.ListeDeclTVATiersMvtDetail.MoveCurrentTo(declarationTVATiersMvtDetailUIView);
                    }

                    // The event is raised only when the move succeeded, so listeners never get a
                    // focus request for a row that does not exist.
                    if (existeFocus && PositionnerFocusSurListeDeclTVATiersMvtDetailEvent != null)
                    {
                        PositionnerFocusSurListeDeclTVATiersMvtDetailEvent(this, new EventArgs());
                    }
                };

                // The focus move is queued on the dispatcher at Render priority so it runs after
                // the list has been rebuilt and bound; run inline, MoveCurrentTo would act on rows
                // that are not displayed yet.
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherMethod, DispatcherPriority.Render);
            }
        }

        /// <summary>
        /// Rechargement des listes du module
        /// </summary>
        private void RechargerListes()
        {
            Wait.EnableWaitStatus();
            try
            {
                // Pending edits are dropped before the lists are cleared; callers that need to
                // keep edits must save before calling this method.
                CancelEdit(); // Annule les modifications en cours sur l'entité
                SoldeTTCCompte = null;

                // With no tiers account selected, the entity is set to null rather than emptied,
                // so the screen shows no lines at all.
                if (CompteTiersCourantId != null)
                {
                    if (CurrentEntity == null)
                    {
                        InitialiserEntite();
                    }
                    else
                    {
                        CurrentEntity.ListeDeclTVATiersMvtDetail.Clear();
                        CurrentEntity.ListeTVATiersNonReglee.Clear();
                    }
                    // Par page
                    Guid? NextKey = null;
                    var listeRapportTVA = new List<DeclarationTVATiersMvt>();
                    PaginatedBusinessResult<Guid?, List<DeclarationTVATiersMvt>> result;
                    // The mouvements come page by page: NextKey starts null, is fed back from each
                    // page, and the loop stops on the first failed page or when the service
                    // returns no next key. If a page fails, the pages already read stay in
                    // listeRapportTVA but are not shown, because the failing result is checked
                    // below.
                    do
                    {
                        result = Lanlavik.ServiceModel.ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerListeDeclarationTVATiersMvtCompteParPage(NextKey, DossierId, DeclTVACourantId, CompteTiersCourantId.Value);
                        if (result.IsSuccess)
                        {
                            listeRapportTVA.AddRange(result.Value);
                            NextKey = result.NextKey;
                        }
                    } while (result.IsSuccess && result.NextKey != null);

                    var rListeTVATiersNonReglee = Lanlavik.ServiceModel.ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerListeDeclTVATiersNonReglee(DossierId, DeclTVACourantId, CompteTiersCourantId.Value);

                    // Both loads must succeed before anything is pushed into the entity; otherwise
                    // the lists stay cleared and only the balance and totals are refreshed.
                    if (CheckBusinessResult(result)
                        && CheckBusinessResult(rListeTVATiersNonReglee))
                    {
                        // Default sorts are added only when the user has none, so a sort chosen by
                        // the user survives a reload. MouvementId descending comes last so that
                        // rows with the same date and piece number keep a stable order.
                        if (CurrentItem.ListeDeclTVATiersMvtDetail.SortDescriptions.IsNullOrEmpty())
                        {
                            // Ajout des descriptions de trie
                            CurrentItem.ListeDeclTVATiersMvtDetail.SortDescriptions.AddRange(new List<SortDescription>()
                                                                                             {
                                                                                                 new SortDescription(DeclarationTVATiersMvtDetailUIView.DatePieceProperty.Name, ListSortDirection.Ascending),
                                                                                                 new SortDescription(DeclarationTVATiersMvtDetailUIView.NumeroPieceProperty.Name, ListSortDirection.Ascending),
                                                                                                 new SortDescription(DeclarationTVATiersMvtDetailUIView.MouvementIdProperty.Name, ListSortDirection.Descending)
                                                                                             });
                        }

                        if (CurrentItem.ListeTVATiersNonReglee.SortDescriptions.IsNullOrEmpty())
                        {
                            // Ajout des descriptions de trie
                            CurrentItem.ListeTVATiersNonReglee.SortDescriptions.AddRange(new List<SortDescription>()
                                                                                    {
                                                                                        new SortDescription(DeclTVATiersNonRegleeView.CodeTVAProperty.Name, ListSortDirection.Ascending),
                                                                                        new SortDescription(DeclTVATiersNonRegleeView.TauxTVAProperty.Name, ListSortDirection.Ascending),
                                                                                        new SortDescription(DeclTVATiersNonRegleeView.EstIgnoreProperty.Name, ListSortDirection.Ascending)
                                                                                    });
                        }

                        CurrentEntity.CompteTiersId = CompteTiersCourantId.Value;
                        CurrentEntity.ListeDeclTVATiersMvtDetail.AddRange(DeclarationTVATiersMvtDetailUITransformation.ListeDeclTVATiersMvtVersListeDeclTVATiersMvtDetailUI(listeRapportTVA));
                        CurrentEntity.ListeTVATiersNonReglee.AddRange(rListeTVATiersNonReglee.Value);

                        // The "Pre" amounts are built from the detail lines just loaded, so this
                        // must run after both AddRange calls.
                        MettreAJourMtPreListeTVATiersNonReglee(CurrentEntity.ListeTVATiersNonReglee);
                    }

                    // Affiche le solde du compte en TTC (spécification TVA non réglées).
                    // --------------------------- Calcul du total de la déclaration
                    SoldeTTCCompte = CurrentItem.ListeDeclTVATiersMvtDetail.Sum(item => item.MontantTTCDebit.GetValueOrDefault() - item.MontantTTCCredit.GetValueOrDefault()).ToStringMontantFormate();
                    // Re-initialiser le DataTotal pour renforcer la localisation FR
                    InitialiserDataTotal();
                }
                else
                {
                    CurrentEntity = null;
                }

                // Rafraîchissement systématique même en l'absence de compte de compensation pour éviter d'avoir un message d'avertissement de Compte de compensation non paramétré
                Refresh();
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Initialiser le DataTotal pour renforcer la localisation FR
        /// </summary>
        private void InitialiserDataTotal()
        {
            // The totals are registered only once per view; the IsInitialized check keeps repeated
            // reloads from adding each sum a second time.
            var viewTotal = CurrentItem.ListeTVATiersNonReglee;
            if (!viewTotal.DataTotal.IsInitialized)
            {
                viewTotal.DataTotal.AddSum(DeclTVATiersNonRegleeView.MtHtDebitPreProperty.Name);
                viewTotal.DataTotal.AddSum(DeclTVATiersNonRegleeView.MtHtCreditPreProperty.Name);
                viewTotal.DataTotal.AddSum(DeclTVATiersNonRegleeView.MtTVADebitPreProperty.Name);
                viewTotal.DataTotal.AddSum(DeclTVATiersNonRegleeView.MtTVACreditPreProperty.Name);
                viewTotal.DataTotal.AddSum(DeclTVATiersNonRegleeView.MtHTRegulDebitProperty.Name);
                viewTotal.DataTotal.AddSum(DeclTVATiersNonRegleeView.MtHTRegulCreditProperty.Name);
                viewTotal.DataTotal.AddSum(DeclTVATiersNonRegleeView.MtTVARegulDebitProperty.Name);
                viewTotal.DataTotal.AddSum(DeclTVATiersNonRegleeView.MtTVARegulCreditProperty.Name);
                viewTotal.InitTotals();
            }
        }

        /// <summary>
        /// Mettre à jour les montants préalables dans la liste des TVA non réglées ou passées en pertes et profits
        /// </summary>
        /// <param name="listeTVATiersNonReglee">Liste des TVAs non réglés à mettre à jour</param>
        private void MettreAJourMtPreListeTVATiersNonReglee(List<DeclTVATiersNonReglee> listeTVATiersNonReglee)
        {
            var listeTvaIdTaux = new List<Tuple<Guid, decimal?>>();

            // Montants HT et TVA Pre
            foreach (var item in listeTVATiersNonReglee)
            {
                // Each (TVA id, rate) pair already in the list is recorded so the ignored-line
                // step below does not add a duplicate row for it.
                listeTvaIdTaux.Add(new Tuple<Guid, decimal?>(item.TvaId, item.TauxTVA));

                // Calcul de la consommation des montants HT et de TVA
                var listeDetailCalcul = CurrentItem.ListeDeclTVATiersMvtDetail.Where(d => d.TVAId.IsEqual(item.TvaId) && d.TauxTVA == item.TauxTVA);
                if (listeDetailCalcul != null && listeDetailCalcul.HasElement())
                {
                    AlimenterMontantsPre(item, listeDetailCalcul);
                }
            }

            AjouterLignesIgnorees(listeTVATiersNonReglee, listeTvaIdTaux);
        }

        /// <summary>
        /// Ajouter les lignes des TVAs ignorées dans la liste des TVAs non réglées ou passées en pertes et profits
        /// </summary>
        /// <param name="listeTVATiersNonReglee">Liste des TVAs non réglés à mettre à jour</param>
        /// <param name="listeTvaIdTaux">Liste des couples Id TVA et taux à parcourir pour trouver si les TVA ignorées sont contenues dans la liste</param>
        private void AjouterLignesIgnorees(List<DeclTVATiersNonReglee> listeTVATiersNonReglee, List<Tuple<Guid, decimal?>> listeTvaIdTaux)
        {
            // Lignes ignorées
            foreach (var regroupement in CurrentItem.ListeDeclTVATiersMvtDetail.Where(d => d.TVAId != null && !listeTvaIdTaux.Any(l => l.Item1.IsEqual(d.TVAId) && l.Item2 == d.TauxTVA) && d.EstIgnore != null && d.EstIgnore.Value)
                                                         .GroupBy(de => new { de.TVAId, de.TauxTVA }, de => de))
            {
                var det = regroupement.FirstOrDefault();

                // Récupérer la TVA dummy
                Guid tvaId = det.TVAId.Value;
                decimal? taux = det.TauxTVA;

                var findTvaDummy = TVADataProvider.ChargerTVA(det.DossierId, tvaId);
                // If the TVA cannot be loaded, the group is skipped without any error being
                // raised, and its amounts do not appear in the totals.
                if (findTvaDummy.IsSuccess && findTvaDummy.Value != null)
                {
                    // Préparation d'une ligne "fausse"
                    var tvaTiersNonReglee = new DeclTVATiersNonReglee
                                            {
                                                CodeTVA = findTvaDummy.Value.Code,
                                                TvaId = tvaId,
                                                LibelleTVA = findTvaDummy.Value.Libelle,
                                                TauxTVA = taux,
                                                EstIgnore = true
                                            };

                    AlimenterMontantsPre(tvaTiersNonReglee, regroupement.Select(listeDetailCalcul => listeDetailCalcul));

                    // Les lignes ignorées ne contribuent pas aux montants de régularisation, c'est-à-dire que ces valeurs doivent rester nulles afin de retourner  
                    // un montant HT et TVA déjà régularisé = montant HT Pré + Montant HT Régul. ( vide + zéro = zéro )
                    tvaTiersNonReglee.MtHTRegulDebit = null;
                    tvaTiersNonReglee.MtHTRegulCredit = null;
                    tvaTiersNonReglee.MtTVARegulDebit = null;
                    tvaTiersNonReglee.MtTVARegulCredit = null;

                    listeTVATiersNonReglee.Add(tvaTiersNonReglee);
                }
            }
        }

        /// <summary>
        /// Alimente les montants HT et de TVA Pré d'une TVA non réglées ou passées en pertes et profits
        /// </summary>
        /// <param name="item">TVA non réglées ou passées en pertes et profits</param>
        /// <param name="listeDetailCalcul">Liste des détails de calcul permettant d'avoir la somme de montants</param>
        private static void AlimenterMontantsPre(DeclTVATiersNonReglee item, IEnumerable<DeclarationTVATiersMvtDetailUIView> listeDetailCalcul)
        {
            foreach (var detail in listeDetailCalcul)
            {
                // Null means "no amount" and is kept until a first value arrives; from then on
                // missing detail amounts count as 0. Example: null + 10 = 10, then 10 + null = 10,
                // then 10 + 5 = 15.
                item.MtHtDebitPre = item.MtHtDebitPre.HasValue ? item.MtHtDebitPre + detail.MontantHTDebit.GetValueOrDefault() : detail.MontantHTDebit;
                item.MtHtCreditPre = item.MtHtCreditPre.HasValue ? item.MtHtCreditPre + detail.MontantHTCredit.GetValueOrDefault() : detail.MontantHTCredit;
                item.MtTVADebitPre = item.MtTVADebitPre.HasValue ? item.MtTVADebitPre + detail.MontantTVADebit.GetValueOrDefault() : detail.MontantTVADebit;
                item.MtTVACreditPre = item.MtTVACreditPre.HasValue ? item.MtTVACreditPre + detail.MontantTVACredit.GetValueOrDefault() : detail.MontantTVACredit;
            }
        }

        /// <summary>
        /// Initialise de l'entité du module courant
        /// </summary>
        private void InitialiserEntite()
        {
            CurrentEntity = new ConsultationTVANonRegleeUI()
                            {
                                ListeDeclTVATiersMvtDetail = new List<DeclarationTVATiersMvtDetailUI>(),
                                ListeTVATiersNonReglee = new List<DeclTVATiersNonReglee>()
                            };
        }

        /// <summary>
        /// Permet de recalculer la TVA d'encaissement
        /// </summary>
        private void Recalculer(bool forcerReCalcul)
        {
            Wait.EnableWaitStatus();
            try
            {
                // true runs the full cash-basis recalculation; false recalculates the declaration
                // through CalculerDeclarationTVASiOuverte, which is the path used when a
                // notification is received.
                var rResultat = (forcerReCalcul) ?
                                    CalculDeclTvaServiceManager.RecalculerTVAEncaissement(DossierId, DeclTVACourantId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, ClientContext.Current.InstalledLicence.Country, null) :
                                    CalculDeclTvaServiceManager.CalculerDeclarationTVASiOuverte(DossierId, DeclTVACourantId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, ClientContext.Current.InstalledLicence.Country);

                if (CheckBusinessResult(rResultat))
                {
                    NotifierPointageTva();
                    CheckBusinessResult(ChargerInformationsDeclarationTVA());
                    RechargerListes();
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Vérifie si le compte récupéré est bien un compte qui correspond à l'utilisateur
        /// </summary>
        /// <param name="e">Argument transportant l'id du compte recherché</param>
        /// <returns>Retourne l'id du compte si il est valide</returns>
        internal Guid? VerifierValiditeCompte(SensNavigationEventArgs e)
        {
            // Arrivé par la navigation ou saisie recherche
            if (e.CompteId != null)
            {
                // An account picked by hand is returned as is, without checking it against the
                // declaration's tiers list.
                if (e.EstSelectionManuelle)
                {
                    return e.CompteId.Value;
                }

                // Navigation ou saisie en mode recherche
                Guid compteId = e.CompteId.Value;
                // FindIndex returns −1 when the account is not in the navigation list; the while
                // loop then does not run and null is returned.
                int indexSens = ListeCptNavigation.FindIndex(cpt => cpt.IsEqual(compteId));
                // "Next" and "first" walk toward lower indexes, and every other direction walks
                // toward higher ones. Starting from the requested account, the first one that also
                // belongs to the declaration's tiers list is returned.
                int incr = (e.SensNavigation == NavigationConsultationGL.CompteSuivant || e.SensNavigation == NavigationConsultationGL.PremierCompte) ? -1 : 1;

                // Navigation à l'envers
                while (indexSens >= 0 && indexSens < ListeCptNavigation.Count)
                {
                    compteId = ListeCptNavigation[indexSens];
                    if (ListeCptTiers.Any(cpt => cpt.Id.IsEqual(compteId)))
                    {
                        return compteId;
                    }
                    indexSens += incr;
                }
            }

            return null;
        }

        /// <summary>
        /// Récupère les identifiants des comptes concernés par la déclaration pour la navigation
        /// </summary>
        /// <param name="declTva">Déclaration courante</param>
        /// <returns>Listes des comptes tiers</returns>
        private BusinessResult<List<Compte>> RecupererListeComptesTiersDeclaration(DeclarationTVA declTva)
        {
            var rResultat = new BusinessResult<List<Compte>>();

            var listeComptesTiers = new List<Compte>();
            List<DeclarationTVACode> listeTVACode = declTva.ListeTVACode;

            if (!listeTVACode.IsNullOrEmpty())
            {
                foreach (var tvaCode in listeTVACode)
                {
                    // On récupère la liste de comptes tiers pour toutes les Synthèses pour tous les codes de la déclaration
                    List<DeclarationTVASynthese> listeTVASynthese = tvaCode.ListeTVASynthese;
                    if (!listeTVASynthese.IsNullOrEmpty())
                    {
                        foreach (var tvaSynthese in listeTVASynthese)
                        {
                            var comptesTiersSyntheses = RecupererListeComptesTiersDeclarationTVASynthese(declTva.DossierId, declTva.Id, tvaCode.Id, tvaSynthese.Id);

                            rResultat.Merge(comptesTiersSyntheses);
                            // On ajoute la liste des comptes récupérés pour la synthèse courante à la liste de l'ensemble des comptes pour la déclaration
                            listeComptesTiers.AddRange(comptesTiersSyntheses.Value);
                        }
                    }
                }
            }

            // Suppression des doublons en conservant l'ordre de navigation
            rResultat.Value = listeComptesTiers.Distinct().ToList();

            return rResultat;
        }

        /// <summary>
        /// Récupère la liste des id des comptes (par ordre de compte) liés à une déclaration pour une synthèse
        /// </summary>
        /// <param name="dossierId">Dossier en cours</param>
        /// <param name="tvaDeclarationId">Déclaration TVA concernée</param>
        /// <param name="tvaCodeId">Id du code TVA</param>
        /// <param name="tvaSyntheseId">Synthèse associée</param>
        /// <returns></returns>
        private BusinessResult<List<Compte>> RecupererListeComptesTiersDeclarationTVASynthese(Guid dossierId, Guid tvaDeclarationId, Guid tvaCodeId, Guid tvaSyntheseId)
        {
            var rResultat = new BusinessResult<List<Compte>>();

            // On récupère les lignes de tiers pour la synthèse et la déclaration
            rResultat.Value = new List<Compte>();
            // La méthode ChargerListeDeclarationTVATiersRegroupeParPage renvoie la liste ordonnées par numéro de compte (ou selon la configuration du tri par le remote sur le dataprovider)
            // On récupère d'abord les id des comptes tiers concernés par le couple
            var rTVATiers = DeclarationTVATiersDataProvider.ChargerListeDeclarationTVATiersRegroupeParPage(dossierId, tvaDeclarationId, tvaCodeId, tvaSyntheseId);
            rResultat.Merge(rTVATiers);

            if (rTVATiers.IsSuccess && !rTVATiers.Value.IsNullOrEmpty())
            {
                foreach (var declTVATiers in rTVATiers.Value)
                {
                    // Each account is loaded one by one, and accounts that fail to load are left
                    // out while their errors are merged into the result.
                    var compte = CompteProvider.ChargerCompteParId(dossierId, ExerciceId, declTVATiers.CompteId);
                    rResultat.Merge(compte);
                    if (compte.IsSuccess && compte.Value != null)
                    {
                        rResultat.Value.Add(compte.Value);
                    }
                }
            }

            return rResultat;
        }

        /// <summary>
        /// Récupère la liste des comptes présent dans l'écran
        /// </summary>
        /// <param name="filtreVisuelCompte">Liste des comptes présent dans l'écran</param>
        internal void ChargerListeCptNavigation(FiltreVisuelCompte filtreVisuelCompte)
        {
            var listeComptes = CompteProvider.ChargerListeCompte(filtreVisuelCompte);
            if (CheckBusinessResult(listeComptes) && listeComptes.Value != null)
            {
                // The navigation list is ordered by account number, which is the order
                // VerifierValiditeCompte walks through.
                ListeCptNavigation = listeComptes.Value.OrderBy(cpt => cpt.CompteInfosBase.Compte).Select(c => c.Id).ToList();
            }
        }
        #endregion

        /// <summary>
        /// Notification
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// Manager des notifications, instancié au besoin.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if (this._notificationManager == null)
                {
                    this._notificationManager = new NotificationManager();
                    // Only the three reload messages are listened to; receiving one triggers
                    // Recalculer(false).
                    this._notificationManager.TypesMessageAEcouter = TypeMessageNotification.PointageTVA |
                                                                      TypeMessageNotification.CompteurTva |
                                                                      TypeMessageNotification.RTFacileEncaissement;
                }
                return this._notificationManager;
            }
        }

        /// <summary>
        /// Traitement des messages de notification reçus
        /// </summary>
        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }

        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            Recalculer(false);
        }

        /// <summary>
        /// Lancement de la notification de pointage TVA
        /// </summary>
        private void NotifierPointageTva()
        {
            // Envoi notification
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.PointageTVA);
            NotificationManager.EnvoyerMessages();
        }

    }
}
