/*
 * Loads a VAT declaration through the declaration service, turns it into a DeclarationTVAUI and
 * makes it the module's current item. The constructor wires view-initialization handlers that add
 * sorting and grouping to the declaration view and fill each synthesis line with its VAT code and
 * account. It also wires the synthesis list filter and the notification manager's request event.
 * Recalculation calls the calculation service, may send a VAT counter notification, then reloads
 * the declaration and notifies the tree. Derived classes supply the content level and the reaction
 * to received messages, and can override the hooks for filtering, totals, complement loading and
 * the general ledger context.
 */
using System;
using Lanlavik.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Data;

using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using PropertyDescription = Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// The current item is always a DeclarationTVAUIView. The two generic parameters only set the
    /// filter entity the derived module works with.
    /// </summary>
    public abstract class CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView> : CFGIPItemAvecFiltreModule<DeclarationTVAUI, DeclarationTVAUIView, TFilterEntity, TFilterEntityView>, IContexteInitialiseur<ContexteDeclarationTVA>, INotificationModule
            where TFilterEntity : class
            where TFilterEntityView : ViewBase<TFilterEntity>
    {
        #region Membres

        /// <summary>
        /// Holds the last preferences that loaded successfully. PreferencesTVA returns this value
        /// when a later reload fails, so it can be stale or still null.
        /// </summary>
        protected CO_PrefTVA _preferencesTVA = null;
    
        #endregion

        #region Accesseurs

        /// <summary>
        /// Passed to ChargerDeclarationTVA on every load, so each derived module decides how much
        /// of the declaration the service returns.
        /// </summary>
        protected abstract NiveauContenuDeclarationTVA NiveauContenuChargement { get; }

        /// <summary>
        /// Forwarded to the declaration-to-UI transformation. It stays false unless a derived class
        /// sets it.
        /// </summary>
        protected bool ChargeRecap { get; set; }

        protected CO_PrefTVA PreferencesTVA
        {
            get
            {
                // The preferences are reloaded for the current company on every read. Two reads in
                // one load therefore make two service calls.
                BusinessResult<CO_PrefTVA> resultat = TVAPrefDataProvider.ChargerSynthese(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.IdEntreprise);
                if (CheckBusinessResult(resultat))
                    _preferencesTVA = resultat.Value;
                return _preferencesTVA;
            }
        }

        /// <summary>
        /// This flag and the two below are reset to false at the start of each ChargerDeclaration.
        /// They are set from CalculDeclarationTVARules only when the declaration loads.
        /// </summary>
        public static readonly ViewValueProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>, bool> EstPossibleReCalculerTVAEncaisProperty = new ViewValueProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>, bool>("EstPossibleReCalculerTVAEncais");

        public bool EstPossibleReCalculerTVAEncais
        {
            get { return GetValue(EstPossibleReCalculerTVAEncaisProperty); }
            set { SetValue(EstPossibleReCalculerTVAEncaisProperty, value); }
        }

        public static readonly ViewValueProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>, bool> EstPossibleCalculerRecapTVAProperty = new ViewValueProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>, bool>("EstPossibleCalculerRecapTVA");

        public bool EstPossibleCalculerRecapTVA
        {
            get { return GetValue(EstPossibleCalculerRecapTVAProperty); }
            set { SetValue(EstPossibleCalculerRecapTVAProperty, value); }
        }

        public static readonly ViewValueProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>, bool> EstPossibleReCalculerJournalTVAProperty = new ViewValueProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>, bool>("EstPossibleReCalculerJournalTVA");

        public bool EstPossibleReCalculerJournalTVA
        {
            get { return GetValue(EstPossibleReCalculerJournalTVAProperty); }
            set { SetValue(EstPossibleReCalculerJournalTVAProperty, value); }
        }        
        
        private bool _testUiFormProxy = false;

        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }

        /// <summary>
        /// Each provider is resolved through InstanceFor on every access, not kept in a field.
        /// </summary>
        protected CompteDataProvider CompteDataProvider
        {
            get { return InstanceFor<CompteDataProvider>(); }
        }

        protected TVADataProvider TVADataProvider
        {
            get { return InstanceFor<TVADataProvider>(); }
        }

        protected TVAPrefDataProvider TVAPrefDataProvider
        {
            get { return InstanceFor< TVAPrefDataProvider>(); }
        }
        
        #endregion

        #region Constructeurs

        /// <summary>
        /// The first three handlers are attached to members reached through the view types, not
        /// through this instance, so each module built adds its own handlers there.
        /// </summary>
        protected CalculDeclarationTVAModuleBase()
        {
            DeclarationTVAUIView.DeclarationTVAUIViewInstance.Initialized += new EventHandler<PropertyDescription.EntityInstancePropertyInitializedEventArgs<DeclarationTVAUI, DeclarationTVAUIView>>(DeclarationTVAUIViewInstance_Initialized);

            DeclarationTVASyntheseUIView.DeclarationTVASyntheseUIViewInstance.Initialized += new EventHandler<PropertyDescription.EntityInstancePropertyInitializedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView>>(DeclarationTVASyntheseUIViewInstance_Initialized);

            DeclarationTVAUIView.ListeSyntheseProperty.PreviewFilter += new EventHandler<PropertyDescription.PreviewFilterEventArgs<DeclarationTVASyntheseUIView>>(ListeSyntheseProperty_PreviewFilter);

            // Reading NotificationManager here creates the lazily built manager during
            // construction, so it exists before any notification is sent.
            NotificationManager.OnDemandeTraiterMessagesRecusEvent += new EventHandler<TraiterMessagesNotificationRecusEventArgs>(NotificationManager_OnDemandeTraiterMessagesRecusEvent);
        }

        #endregion

        #region InitialisationDuContexte

        /// <summary>
        /// A null context is replaced by parameters holding freshly generated GUIDs. Those
        /// parameters pass the checks below, and a load is still attempted with them.
        /// </summary>
        public void InitialiserContexte(ContexteDeclarationTVA contexte)
        {
            if (contexte == null)
            {
                contexte = new ContexteDeclarationTVA(new ParametreDeclarationTVA());
                contexte.Parametre.DeclarationTVAId = System.Guid.NewGuid();
                contexte.Parametre.DossierId = System.Guid.NewGuid();
                contexte.Parametre.ExerciceId = System.Guid.NewGuid();
            }

            // The parameters must be present and all three ids must be non-empty. A missing object
            // and an empty Guid both raise ArgumentNullException naming "contexte".
            if (contexte.Parametre == null)
                throw new ArgumentNullException("contexte", "CalculDeclarationTVAModuleBase.InitialiserContexte");

            if (contexte.Parametre.DeclarationTVAId.Equals(System.Guid.Empty))
                throw new ArgumentNullException("contexte", "CalculDeclarationTVAModuleBase.InitialiserContexte");

            if (contexte.Parametre.DossierId.Equals(System.Guid.Empty))
                throw new ArgumentNullException("contexte", "CalculDeclarationTVAModuleBase.InitialiserContexte");

            if (contexte.Parametre.ExerciceId.Equals(System.Guid.Empty))
                throw new ArgumentNullException("contexte", "CalculDeclarationTVAModuleBase.InitialiserContexte");

            ChargerDeclaration(contexte.Parametre.DossierId, contexte.Parametre.ExerciceId, contexte.Parametre.DeclarationTVAId);
        }

        #endregion

        #region GestionDesEventsDeLaDeclarationTVAUIView

        private void DeclarationTVAUIViewInstance_Initialized(object sender, PropertyDescription.EntityInstancePropertyInitializedEventArgs<DeclarationTVAUI, DeclarationTVAUIView> e)
        {
            // Initializations triggered by SetValues are skipped. Only the other triggers add
            // sorts and groups, which are appended to the view's existing collections.
            if (e.Trigger == PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
                return;

            InitialiserTris(e.EntityView);
            InitialiserRegroupements(e.EntityView);
        }

        #endregion

        #region GestionDesEventsDeDeclarationTVASyntheseUIView

        void DeclarationTVASyntheseUIViewInstance_Initialized(object sender, PropertyDescription.EntityInstancePropertyInitializedEventArgs<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView> e)
        {
            if (e.Trigger == PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
                return;

            // The VAT code is loaded with the current declaration's dossier and the line's TVAId.
            // If the result fails or is null, the line keeps its previous TVA and Compte.
            BusinessResult<TVA> result = this.TVADataProvider.ChargerTVA(CurrentItem.DossierId, e.EntityView.TVAId);
            if (e.EntityView.CheckBusinessResult(result) && result.Value != null)
            {
                e.EntityView.TVA = result.Value;
                // The account id comes from the code's exemption list for the current exercise. An
                // empty id leaves Compte unset and skips the account query.
                System.Guid compteTVAId = TVARules.DonnerCompteTVAId(e.EntityView.TVA.ListeTvaExo, CurrentItem.ExerciceId);

                if (!GuidHelper.IsNullOrEmpty(compteTVAId))
                {
                    BusinessResult<Compte> resultCpt = CompteDataProvider.ChargerCompteParId(CurrentItem.DossierId, CurrentItem.ExerciceId, compteTVAId);
                    if (e.EntityView.CheckBusinessResult(resultCpt) && resultCpt.Value != null)
                    {
                        e.EntityView.Compte = resultCpt.Value;
                    }
                }
            }
        }

        #endregion

        #region GestionDesEventsDeDeclarationTVASyntheseUIViewProperty

        /// <summary>
        /// Defers to the virtual FiltrerListeSynthese, so derived modules choose which synthesis
        /// lines stay visible.
        /// </summary>
        private void ListeSyntheseProperty_PreviewFilter(object sender, PropertyDescription.PreviewFilterEventArgs<DeclarationTVASyntheseUIView> e)
        {
            FiltrerListeSynthese(e);
        }

        #endregion

        #region Commandes
        
        /// <summary>
        /// Refresh reloads the current declaration from its own dossier, exercise and id. It is
        /// enabled only while a current item exists.
        /// </summary>
        public static readonly ViewCommandProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>> ActualiserCommandProperty = new ViewCommandProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>>("ActualiserCommand", ActualiserCommandProperty_Execute, ActualiserCommandProperty_CanExecute);

        public ViewCommand ActualiserCommand
        {
            get { return GetValue(ActualiserCommandProperty); }
        }

        private static void ActualiserCommandProperty_CanExecute(object sender, PropertyDescription.ViewCommandCanExecuteEventArgs<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>> e)
        {
            // The CurrentItem check here is what keeps the Execute handler from dereferencing a
            // null item.
            e.CanExecute = e.EntityView.CurrentItem != null;
        }

        private static void ActualiserCommandProperty_Execute(object sender, PropertyDescription.ViewCommandExecutedEventArgs<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>> e)
        {
            e.EntityView.ChargerDeclaration(e.EntityView.CurrentItem.DossierId, e.EntityView.CurrentItem.ExerciceId, e.EntityView.CurrentItem.Id);
        }

        public static readonly ViewCommandProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>> DetailTVANonRegleeCommandProperty = new ViewCommandProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>>("DetailTVANonRegleeCommand", DetailTVANonRegleeCommandProperty_Execute, DetailTVANonRegleeCommandProperty_CanExecute);

        public ViewCommand DetailTVANonRegleeCommand
        {
            get { return GetValue(DetailTVANonRegleeCommandProperty); }
        }

        private static void DetailTVANonRegleeCommandProperty_CanExecute(object sender, PropertyDescription.ViewCommandCanExecuteEventArgs<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>> e)
        {
            e.CanExecute = e.EntityView.CurrentItem != null;
        }

        private static void DetailTVANonRegleeCommandProperty_Execute(object sender, PropertyDescription.ViewCommandExecutedEventArgs<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>> e)
        {
            // The wait status is cleared in the finally block, so it is reset even when opening
            // the form throws.
            Wait.EnableWaitStatus();
            try
            {
                // No account id is passed, so the consultation opens for the whole declaration
                // rather than one account.
                AfficherDetailCptTiers(e.EntityView.CurrentItem, null);
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Bound to F9, with no CanExecute handler, so the command stays available even without a
        /// current item.
        /// </summary>
        public static readonly ViewCommandProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>> OuvrirGrandLivreCommandProperty = new ViewCommandProperty<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>>("OuvrirGrandLivreCommand", OuvrirGrandLivreCommandProperty_Execute, new ExtendedKeyGesture(System.Windows.Input.Key.F9));

        public ViewCommand OuvrirGrandLivreCommand
        {
            get { return GetValue(OuvrirGrandLivreCommandProperty); }
        }

        private static void OuvrirGrandLivreCommandProperty_Execute(object sender, PropertyDescription.ViewCommandExecutedEventArgs<CalculDeclarationTVAModuleBase<TFilterEntity, TFilterEntityView>> e)
        {
            // Without the general ledger consultation right the command does nothing. The base
            // context method returns a new empty result, so a derived class must override it to
            // supply a context.
            if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre))
            {
                BusinessResult<ContexteConsultationGL> result = e.EntityView.InitialiserContexteConsultationGrandLivre();

                if (e.EntityView.CheckBusinessResult(result) && result.Value != null)
                {
                    Lanlavik.Windows.UIFormProxy<ConsultationGLFormProxy>.Instance.Show(new ContexteInformationGL(result.Value));
                }
            }
        }
        #endregion

        #region ChargerDeclarationTVA

        protected void ChargerDeclaration(Guid dossierId, Guid exerciceId, Guid declarationId)
        {
            // The declaration is fetched at the level given by NiveauContenuChargement. The
            // exercise id is not sent to the service; it is used only for the UI transformation
            // below.
            BusinessResult<DeclarationTVA> result = ServiceModel.ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(dossierId, declarationId, NiveauContenuChargement);

            // The flags are cleared before the result is checked, so a failed or empty load leaves
            // all three recalculation actions disabled.
            EstPossibleReCalculerJournalTVA = false;
            EstPossibleCalculerRecapTVA = false;
            EstPossibleReCalculerTVAEncais = false;

            if (CheckBusinessResult(result) && result.Value != null)
            {
                EstPossibleReCalculerJournalTVA = CalculDeclarationTVARules.EstPossibleReCalculerJournalTVA(result.Value);
                EstPossibleCalculerRecapTVA = CalculDeclarationTVARules.EstPossibleCalculerRecapTVA(result.Value);
                EstPossibleReCalculerTVAEncais = CalculDeclarationTVARules.EstPossibleReCalculerTVAEncais(result.Value);

                // Loads every VAT code of the dossier, with null as the first argument. Only the
                // ids of sales-type codes go to the transformation as the internal account list.
                BusinessResult<List<TVA>> resultTVA = TVADataProvider.ChargerTVAEntreprise(null, dossierId);
                if (CheckBusinessResult(resultTVA) && resultTVA.Value != null)
                {
                    List<Guid> listeComptesTVAInternes = resultTVA.Value.Where(t => t.TypeCodeTVA == TypeCodeTVA.Ventes).Select(t => t.Id).ToList();

                    // Passing this lets the transformation report back through the module, and the
                    // preferences are reloaded here through PreferencesTVA.
                    BusinessResult<DeclarationTVAUI> resultasUI = DeclarationTVAUITransformation.DeclarationTVAVersDeclarationTVAUI(dossierId, exerciceId, result.Value, PreferencesTVA, listeComptesTVAInternes, ChargeRecap, this);
                    if (CheckBusinessResult(resultasUI))
                    {
                        BusinessResult rsultChargComp = ChargerComplementDeclarationTVA(resultasUI.Value); ;
                        if (CheckBusinessResult(rsultChargComp))
                        {
                            // The current item is replaced only when the transformation and the
                            // complement both succeed. Otherwise the previously shown declaration
                            // stays current while the flags above are already reset.
                            Manager.MoveCurrentTo(resultasUI.Value);
                            // This must follow MoveCurrentTo, because CurrentItem only points to
                            // the new declaration after the move. InitialiserDataTotal then runs
                            // against that item.
                            CurrentItem.ListeSynthese.MoveCurrentToFirst();
                            InitialiserDataTotal();
                        }
                    }
                }
            }
        }

        #endregion

        #region InterfaceInternes

        /// <summary>
        /// Sorts by type order first and by VAT code within each type. This matches the grouping on
        /// OrdreTypeCodeTVA, so groups appear in type order.
        /// </summary>
        protected virtual void InitialiserTris(DeclarationTVAUIView entityView)
        {
            List<SortDescription> tris = new List<SortDescription>();
            tris.Add(new SortDescription("OrdreTypeCodeTVA", ListSortDirection.Ascending));
            tris.Add(new SortDescription(DeclarationTVASyntheseUIView.CodeTVAProperty.Name, ListSortDirection.Ascending));
            entityView.ListeSynthese.SortDescriptions.AddRange(tris);
        }

        protected virtual void InitialiserRegroupements(DeclarationTVAUIView entityView)
        {
            entityView.ListeSynthese.GroupDescriptions.Add(new PropertyGroupDescription("OrdreTypeCodeTVA"));
        }

        /// <summary>
        /// By default every synthesis line is accepted.
        /// </summary>
        protected virtual void FiltrerListeSynthese(PropertyDescription.PreviewFilterEventArgs<DeclarationTVASyntheseUIView> e)
        {
            e.Accept = true;
        }

        protected virtual void InitialiserDataTotal()
        {
        }

        /// <summary>
        /// The base result carries no context built by this code. With it the general ledger
        /// command shows nothing unless a derived class overrides the method.
        /// </summary>
        protected virtual BusinessResult<ContexteConsultationGL> InitialiserContexteConsultationGrandLivre()
        {
            return new BusinessResult<ContexteConsultationGL>();
        }
        
        protected static void AfficherDetailCptTiers(DeclarationTVAUIView declarationTVA, Guid? compteId)
        {
            if (declarationTVA != null)
            {
              // The cast of DateDeclaration requires a value: a declaration without a date throws
              // InvalidOperationException here. A null declaration opens nothing.
              ParametreDeclarationTVACompteTiers contexteConsultation = new ParametreDeclarationTVACompteTiers()
              {
                DossierId = declarationTVA.DossierId,
                ExerciceId = declarationTVA.ExerciceId,
                DateDeclaration = (DateTime)declarationTVA.DateDeclaration,
                DeclarationTVAId = declarationTVA.Id,
                CompteId = compteId
              };
              Lanlavik.Windows.UIFormProxy<ConsultationTVANonRegleeFormProxy>.Instance.Show(new ContexteInformationBase<ParametreDeclarationTVACompteTiers>(contexteConsultation));
            }
        }
      
        #endregion

        #region Recalcul de la déclaration

        /// <summary>
        /// The service calls, reload and notifications run under the wait status, which is cleared
        /// in the finally block even when a step throws.
        /// </summary>
        protected void Recalculer(bool forcerReCalcul)
        {
            Wait.EnableWaitStatus();
            try
            {
                // The current item is captured first because ChargerDeclaration replaces
                // CurrentItem, and its ids are still needed for the reload.
                DeclarationTVAUIView DeclTVA = CurrentItem;
                if (DeclTVA != null)
                {
                    // A counter notification goes out only when the service call succeeds and
                    // returns true.
                    BusinessResult<bool> result = RecalculerInterne(forcerReCalcul);
                    if (CheckBusinessResult(result) && result.Value)
                    {
                        NotifierPointageTva();
                    }

                    // The reload runs whatever the recalculation result was. The exercise id is
                    // read from the entity behind the view through the EditableAdapterBase cast.
                    ChargerDeclaration(DeclTVA.DossierId, ((EditableAdapterBase<DeclarationTVAUI>)DeclTVA).Entity.ExerciceId, DeclTVA.Id);

                    //Invalidation du cache de l'arbre
                    InstanceFor<Lanlavik.ComponentModel.UINotifier<InvaliderCacheArbreEventArgs>>(InvaliderArbreCacheNotifierDescription.InvaliderCacheArbreNotifierDescription).Notify(new InvaliderCacheArbreEventArgs());

                    //On envoi une notifier pour le rafraichir de l'état de l'arbre
                    InstanceFor<Lanlavik.ComponentModel.UINotifier<RafraichirEtatArbreEventArgs>>(RafraichirArbreEtatNotifierDescription.RafraichirEtatArbreNotifierDescription).Notify(new RafraichirEtatArbreEventArgs());
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Without forcing, CalculerDeclarationTVASiOuverte is called with ids only. With forcing,
        /// RecalculerDeclarationTVA also receives the current state and calculation mode. Both
        /// calls get the dossier's account number length and the licence country.
        /// </summary>
        protected virtual BusinessResult<bool> RecalculerInterne(bool forcerReCalcul)
        {
            if(!forcerReCalcul)
                return CalculDeclTvaServiceManager.CalculerDeclarationTVASiOuverte(CurrentItem.DossierId, CurrentItem.Id, this.InstanceFor<ContextDossierCourant>().TailleNumeroCompte, ClientContext.Current.InstalledLicence.Country);

            return CalculDeclTvaServiceManager.RecalculerDeclarationTVA(CurrentItem.DossierId, CurrentItem.Id, this.InstanceFor<ContextDossierCourant>().TailleNumeroCompte, CurrentItem.EtatDecl, CurrentItem.ModeCalcul, ClientContext.Current.InstalledLicence.Country);
        }

        #endregion

        #region Gestion du complément UI
        /// <summary>
        /// By default no complement is loaded and a new result is returned. ChargerDeclaration goes
        /// on to make the item current only if this result passes CheckBusinessResult.
        /// </summary>
        protected virtual BusinessResult ChargerComplementDeclarationTVA(DeclarationTVAUI declTvaUI)
        {
            return new BusinessResult();
        }
        #endregion Complément UI

        #region Notification

        /// <summary>
        /// Built on first access and kept for the module's lifetime. It listens to three message
        /// types: SiajTva, CompteurTva and RTFacileEncaissement.
        /// </summary>
        private NotificationManager _notificationManager = null;
        public NotificationManager NotificationManager
        {
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                    _notificationManager.TypesMessageAEcouter = LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.SiajTva |
                                                              LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.CompteurTva |
                                                              LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.RTFacileEncaissement;
                }

                return _notificationManager;
            }
        }

        /// <summary>
        /// Asks the manager to process its received messages. The manager's request event is routed
        /// by the constructor's handler to RecalculerRechargerOnMesgRecuEvent.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }

        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            RecalculerRechargerOnMesgRecuEvent(e);
        }

        /// <summary>
        /// Derived modules decide here whether a received message triggers a recalculation, a
        /// reload or nothing.
        /// </summary>
        protected abstract void RecalculerRechargerOnMesgRecuEvent(TraiterMessagesNotificationRecusEventArgs e);

        /// <summary>
        /// Queues a CompteurTva message and sends the queue at once. It is called from Recalculer
        /// only after a successful recalculation that returned true.
        /// </summary>
        protected void NotifierPointageTva()
        {
            NotificationManager.AjouterMessageAEnvoyer(LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.CompteurTva);
            NotificationManager.EnvoyerMessages();
        }

        #endregion

    }
}
