/*
 * Runs the screen that lists the current folder's entry templates, grouped and sorted by category
 * then code, where the user can add, edit, delete, save, link an entry to a template and import
 * templates from reference folders. Loading is hooked on the manager: the handler clears the
 * provider caches, asks for the folder's template list and loads a copy of it into
 * CurrentEntities. Saving sends added, modified and deleted entities to IModeleEcritureService in
 * one call; the after-save handler then reloads, reselects the code stored in _codeElementCourant
 * by the save handler, and sends a template notification, so it depends on the save handler
 * running first. Received template notifications either save pending edits or reload while keeping
 * the current selection. The two commands are static and reach the module instance through
 * e.EntityView.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.Windows;
using Ecriture = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures {


    /// <summary>
    /// Module de saisie des modéles d'écritures
    /// </summary>
    public class SaisieEcritureModeleModule : UIListModule<EcritureModeleDescription, EcritureModeleDescriptionView, EcritureModeleModuleManager>, INotificationModule {
        #region Membres privés

        /// <summary>Contexte de l'entrée en comptabilité (dossier courant, utilisateur).</summary>
        private static EntreeComptaUIContext UIContext => UIContextBase<EntreeComptaUIContext>.DefaultContext;

        /// <summary>
        /// Code of the item that was current when a save started; written by Manager_SaveExecuted,
        /// read and then reset to null by Manager_AfterSaveExecuted so the reload can put the
        /// selection back on it.
        /// </summary>
        string _codeElementCourant;

        /// <summary>
        /// Created once in the constructor and exposed through the NotificationManager property; it
        /// both sends the template notification after a save and raises the event that asks this
        /// module to process received messages.
        /// </summary>
        NotificationManager _notificationManager;
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur.
        /// </summary>
        public SaisieEcritureModeleModule() {
            // The notification manager must exist before its message filter and receive event are
            // set at the end of the constructor.
            _notificationManager = new NotificationManager();
            // Load, save and after-save go through this module's handlers; the after-save handler
            // relies on the save handler having stored the current code beforehand.
            Manager.LoadExecuted += Manager_LoadExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;

            // Created sets grouping and sorting of the list view, DeleteItems removes templates
            // through the data provider, and DeleteRequestMessage builds the confirmation text.
            CurrentItemsProperty.Created += CurrentItemsProperty_Created;
            CurrentItemsProperty.DeleteItems += CurrentItemsProperty_DeleteItems;
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;

            // Only template created and template modified messages are listened to; the two flags
            // are combined with a bitwise OR.
            _notificationManager.TypesMessageAEcouter = TypeMessageNotification.EcrituresModelesCreees | TypeMessageNotification.EcrituresModelesModifiees;
            _notificationManager.OnDemandeTraiterMessagesRecusEvent += _notificationManager_OnDemandeTraiterMessagesRecusEvent;
        }

        /// <summary>
        /// The confirmation text uses the CodeLibelle of the first item of DeleteItems only, even
        /// when several items are being deleted, so the list is expected to hold at least one item.
        /// </summary>
        void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<EcritureModeleDescriptionView> e) {
            e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm.ConfirmationSupression", e.DeleteItems[0].CodeLibelle);
        }
        #endregion

        #region Manager
        /// <summary>
        /// Groups are cleared before the category group is added, so the list is grouped once by
        /// category label; items are sorted by category label, then by code within each category.
        /// </summary>
        void CurrentItemsProperty_Created(object sender, ListPropertyEventArgs<EcritureModeleDescriptionView> e) {
            e.ListView.GroupDescriptions.Clear();
            e.ListView.GroupDescriptions.Add(new PropertyGroupDescription("Categorie.Libelle"));
            e.ListView.SortDescriptions.Add(new SortDescription("Categorie.Libelle", ListSortDirection.Ascending));
            e.ListView.SortDescriptions.Add(new SortDescription("Code", ListSortDirection.Ascending));
        }

        /// <summary>
        /// One provider call per deleted view, passing its Entity, in the order of DeleteItems.
        /// </summary>
        void CurrentItemsProperty_DeleteItems(object sender, DeleteItemsEventArgs<EcritureModeleDescriptionView> e) {
            foreach (EcritureModeleDescriptionView modeleEcritureDescriptionView in e.DeleteItems) {
                ModeleEcriDataProvider.SupprimerModeleEcri(modeleEcritureDescriptionView.Entity);
            }
        }

        /// <summary>
        /// Ajout d'un modéle d'écriture.
        /// </summary>
        /// <param name="modele">modéle à ajouter</param>
        public void AjouterModeleEcriture(EcritureModeleDescription modele) {
            // When AddEntity returns -1 the provider is not called and the grouping is left as it
            // was; otherwise the template is also added to the provider.
            if (CurrentItems.AddEntity(modele) != -1) {
                ModeleEcriDataProvider.AjouterModeleEcri(modele);
                // Grouping is rebuilt by category label after the add so the new item falls under
                // its category; the sort descriptions set when the view was created are not
                // touched here.
                CurrentItems.GroupDescriptions.Clear();
                CurrentItems.GroupDescriptions.Add(new PropertyGroupDescription("Categorie.Libelle"));
            }
        }

        /// <summary>
        /// The current code is captured before the service call so the after-save handler can
        /// reselect it once the list is reloaded.
        /// </summary>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e) {
            BusinessResult result = new BusinessResult();
            Wait wait = new Wait();
            _codeElementCourant = CurrentItems.CurrentItem != null ? CurrentItems.CurrentItem.Code : null;
            try
            {
                // The wait dialog is started inside the try so the finally block always stops it,
                // even when the service call throws.
                wait.Start(WaitDialogMode.Jauge, WaitOptions.None, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm.Sauvegarde"));
                // All three change sets go to the service in a single call for the current folder;
                // each set is materialized with ToList before the call.
                result = ServiceProviderHelper<IModeleEcritureService>.Instance.EnregistrerModificationsModeleEcritureDescription(UIContext.DossierId, AddedEntities.ToList(), ModifiedEntities.ToList(), DeletedEntities.ToList());

            }
            finally
            {
                wait.Stop();
            }
            // Reached only when the call did not throw; errors or warnings carried by the result
            // are reported to the user here.
            CheckBusinessResult(result);
        }

        void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e) {
            // Reload positioned on the code captured at save time; the field is then cleared so a
            // later reload does not reuse a stale code.
            Reload_Items(_codeElementCourant);
            _codeElementCourant = null;
            // The template message is sent so that other open template screens reload their list
            // (EcrituresModelesCreees and EcrituresModelesModifiees are the same value).
            _notificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.EcrituresModelesCreees);
            // Sends the message queued just above to the other listening screens.
            _notificationManager.EnvoyerMessages();
        }

        /// <summary>
        /// Reloads through the manager's default load, then moves the current item to the first
        /// entry whose Code equals code using ordinal comparison. A null code matches only an item
        /// whose Code is also null; with no match, the position is left as the reload set it.
        /// </summary>
        void Reload_Items(string code) {
            Manager.LoadExecutedDefault(this);

            EcritureModeleDescriptionView find = CurrentItems.Where(item => string.Equals(item.Code, code)).FirstOrDefault();
            if (find != null) {
                CurrentItems.MoveCurrentTo(find);
            }
        }

        /// <summary>
        /// Both the template cache and the reference template cache are invalidated before reading,
        /// so the list comes from a new provider read and ListeEtalons-related data is not stale.
        /// </summary>
        void Manager_LoadExecuted(object sender, ExecutedEventArgs e) {
                //Invalider le cache
            ModeleEcriDataProvider.InvaliderDonnees();
            ModeleEcriDataProvider.InvaliderDonneesEtalon();

            // The list is requested for the folder of the current UI context.
            BusinessResult<IEnumerable<EcritureModeleDescription>> result = ModeleEcriDataProvider.DonneListeModeleEcri(UIContext.DossierId);

            // On a failed result nothing is loaded and the current entities stay as they were;
            // CheckBusinessResult both reports and decides.
            if (CheckBusinessResult(result)) {
                List<EcritureModeleDescription> newValues = new List<EcritureModeleDescription>();
                // newValues, filled by CloneableManager.DeepCopy from the provider list, is what
                // the module loads, so the provider's own instances are not the ones loaded into
                // CurrentEntities.
                CloneableManager.DeepCopy(result.Value.ToList(), newValues);
                CurrentEntities.LoadFrom(newValues);

            }
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Fournisseur de données des modèles d'écriture.
        /// </summary>
        EcritureModeleDescDataProvider ModeleEcriDataProvider {
            get {
                // Resolved on each access through InstanceFor with the provider's Description key;
                // callers such as the static commands reach it through e.EntityView.
                return InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description);
            }
        }

        FournisseurDonneesEcritureModele DonneesEcriModeleDataProvider {
            get {
                // This provider is the one handed to EcritureModeleTransformation in both
                // directions when an entry is linked to a template.
                return InstanceFor<FournisseurDonneesEcritureModele>(FournisseurDonneesEcritureModele.DefaultDescription);
            }
        }

        /// <summary>
        /// Affichage du tableau des modéles d'écriture
        /// </summary>
        [DependOn("CurrentItems.Count")]
        public RightType DescriptionAccessible {
            get {
                // An empty list makes the description area read-only and any item makes it
                // updatable; the DependOn attribute names CurrentItems.Count as the value this
                // property follows.
                if (CurrentItems.Count <= 0) {
                    return RightType.ReadOnly;
                }
                return RightType.Update;
            }
        }
        #endregion

        
        #region Methodes Statics

        /// <summary>
        /// Donne une écriture initialisée en fonction des éléments du contexte
        /// </summary>
        /// <param name="contexte">Fournisseur d'objet</param>
        /// <returns>Ecriture</returns>
        public static Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture DonnerEcritureInitialisee(IObjectProvider contexte) {
            // Builds a blank entry for the current folder with a new Id, the folder's default
            // exercise, modifiable, outside the VAT declaration, exchange rate 1, no entry mask
            // and an empty movement list; LierEcritureCommand uses it as its starting entry.
            int TauxChangeParDefaut = 1;

            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture();

            ecriture.Id = Guid.NewGuid();
            ecriture.DossierId = UIContext.DossierId;
            ecriture.EcritureInfosBase = new EcritureInfosBase();
            // The folder context is resolved from the passed provider rather than from this module
            // because the method is static.
            ecriture.EcritureInfosBase.ExerciceId = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;

            ecriture.EcritureInfosComplementaire = new EcritureInfosComplementaire();
            ecriture.EcritureInfosComplementaire.EstModifiable = true;
            ecriture.EcritureInfosComplementaire.EstDansDeclTVA = false;
            ecriture.EcritureInfosComplementaire.TauxChange = TauxChangeParDefaut;
            // No mask at this point; LierEcritureCommand opens the entry form only if a mask value
            // has been set by the time it reaches its final check.
            ecriture.EcritureInfosComplementaire.MasqueSaisieEcriture = null;

            ecriture.EcritureInfosSaisie = new EcritureInfosSaisie();

            ecriture.ListeMouvement = new List<Mouvement>();

            return ecriture;
        }

        /// <summary>
        /// Mise à jour de la date du modèle d'éciture (modification automatique si la date du modèle n'est pas dans l'exercice en cours)
        /// </summary>
        /// <param name="ecriture">Ecriture modèle</param>
        public void MiseAJourDateEcriture(Ecriture ecriture) {
            // Only a filled date is checked and nothing changes when it is null. A date before the
            // default exercise start S or after its end E is replaced by E; a date equal to S or E
            // is kept, so a template dated one day after E ends up dated E.
            if (ecriture.EcritureInfosBase.DatePiece != null ) //Datepiece du modèle renseigné
            {
                //chargement des dates pour l'exercice en cours
                DateTime dateDebutExercice = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateDebutExerciceParDefaut;
                DateTime dateFinExercice = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateFinExerciceParDefaut;

                DateTime dateModele = ecriture.EcritureInfosBase.DatePiece.Value;
                // Comparing Ticks gives the same ordering as comparing the DateTime values
                // directly.
                if (dateModele.Ticks < dateDebutExercice.Ticks || dateModele.Ticks > dateFinExercice.Ticks)//si la date du modèle n'est pas bon on met par défaut la date de l'exercice en cours
                {
                    ecriture.EcritureInfosBase.DatePiece = dateFinExercice;
                }

            }
        }
        #endregion

        #region Vues intégrées

        /// <summary>
        /// Affichage de l'onglet étalon
        /// </summary>
        public RightType AfficherOngletEtalon {
            get {
                // The service is asked on every read, with no caching; the tab gets Update only
                // when the call succeeds and reports that a reference template exists, otherwise
                // None, which also covers a failed call.
                BusinessResult<bool> result = ServiceProviderHelper<IModeleEcritureService>.Instance.ExisteModeleEcritureEtalon(UIContext.DossierId);
                if (result.IsSuccess && result.Value) {
                    return RightType.Update;
                }
                return RightType.None;
            }
        }

        /// <summary>
        /// Cache behind ListeEtalons; it is assigned only in that getter, so once built the
        /// reference list is not rebuilt by this class.
        /// </summary>
        CollectionView _listeEtalons { get; set; }
        /// <summary>
        /// Liste des écritures modèles étalons
        /// </summary>
        public CollectionView ListeEtalons {
            get {
                // Built on first read only. A failed or null result is reported and leaves an
                // empty view; grouping by reference folder label then category, and sorting by
                // folder label, category and code, are applied in both cases.
                if (_listeEtalons == null){
                    BusinessResult<IEnumerable<EcritureModeleEtalon>> result = ModeleEcriDataProvider.DonneListeModeleEcriEtalon(UIContext.DossierId);
                    CheckBusinessResult(result);

                    CollectionView listeEtalon = (CollectionView)CollectionViewSource.GetDefaultView(new List<EcritureModeleEtalonView>());
                    if (result.IsSuccess && result.Value != null) {
                        listeEtalon = (CollectionView)CollectionViewSource.GetDefaultView(result.Value.ToList());
                    }

                    // Groups are nested in the order added: reference folder label first, category
                    // inside it, matching the first two sort keys.
                    listeEtalon.GroupDescriptions.Add(new PropertyGroupDescription("DossierEtalonLibelle"));
                    listeEtalon.GroupDescriptions.Add(new PropertyGroupDescription("Categorie"));
                    listeEtalon.SortDescriptions.Add(new SortDescription("DossierEtalonLibelle", ListSortDirection.Ascending));
                    listeEtalon.SortDescriptions.Add(new SortDescription("Categorie", ListSortDirection.Ascending));
                    listeEtalon.SortDescriptions.Add(new SortDescription("Code", ListSortDirection.Ascending));

                    _listeEtalons = listeEtalon;
                }
                return _listeEtalons;
            }
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Positionne la ligne ouverture sur l'item du modèle d'écriture.
        /// Utilisé lors de l'ouverture de la screen à partir d'HO depuis le paramétrage 
        /// des écritures open.
        /// </summary>
        /// <param name="modeleEcritureId">Identifiant du modèle d'écriture à ouvrir sur la screen</param>
        public void PositionnerLigneOuverture(Guid modeleEcritureId) {
            // Does nothing when there is no item collection, the id is null or empty, or no item
            // has that Id; otherwise the first matching item becomes current.
            if (this.CurrentItems != null && !modeleEcritureId.IsNullOrEmpty()) {
                EcritureModeleDescriptionView modeleEcri = this.CurrentItems.FirstOrDefault(m => m.Id.IsEqual(modeleEcritureId));
                if (modeleEcri != null) {
                    this.CurrentItems.MoveCurrentTo(modeleEcri);
                }
            }
        }

        #endregion

        #region Commandes
            /// <summary>
            /// Commande 'LierEcriture' permettant de lier une écriture au modèle selectionné
            /// </summary>
        public ViewCommand LierEcritureCommand {
            get {
                return GetValue(LierEcritureCommandProperty);
            }
        }
        /// <summary>
        /// Static command property bound to LierEcritureCommand; its handler is static and works on
        /// the module through e.EntityView.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieEcritureModeleModule> LierEcritureCommandProperty = new ViewCommandProperty<SaisieEcritureModeleModule>(
            "LierEcritureCommand",
            LierEcritureCommandProperty_Execute);

        private static void LierEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcritureModeleModule> e) {
            // The parameter must be a template view; a null or any other type makes the command do
            // nothing.
            EcritureModeleDescriptionView modele = e.Parameter as EcritureModeleDescriptionView;
            if (modele != null) {
                BusinessResult result = new BusinessResult();
                // Starting entry built from the module context; it is replaced by the transformed
                // template entry when the template already has a linked entry.
                Ecriture ecritureInitNouvelle = DonnerEcritureInitialisee(e.EntityView); //Création d'une écriture par défaut

                // Two paths: a template with a linked entry has that entry turned back into an
                // editable entry, and a template without one needs an entry mask chosen by the
                // user before the form can open.
                if (modele.UpdatingEntity.DisposeEcritureLiee) { //Ecriture dans le modèle existe
                    //Chargement de l'écriture dans le modèle d'écriture
                    EcritureModele ecritureModele = modele.UpdatingEntity.EcritureLiee;
                    // The linked entry is loaded from the service only when the updating entity
                    // does not already carry it; a failed load is merged into result, which then
                    // skips the transformation.
                    if (ecritureModele == null) {
                        BusinessResult<EcritureModele> modeleResult = ServiceProviderHelper<IModeleEcritureService>.Instance.ChargerEcritureModele(modele.IdDossier, modele.Id, modele.IdDomaine);
                        result.Merge(modeleResult);
                        if (modeleResult.IsSuccess && modeleResult.Value != null) {
                            ecritureModele = modeleResult.Value;
                        }
                    }
                    // The account list for the new entry's folder and exercise is loaded before
                    // the transformation, and its failure also skips it.
                    result.Merge(e.EntityView.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(ecritureInitNouvelle.DossierId, ecritureInitNouvelle.EcritureInfosBase.ExerciceId));

                    //Transformation vers l'écriture
                    if (result.IsSuccess) {
                        BusinessResult<Ecriture> ecritureResult = EcritureModeleTransformation.EcritureModeleVersEcriture(ecritureModele, ecritureInitNouvelle, e.EntityView.DonneesEcriModeleDataProvider, e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, false);
                        result.Merge(ecritureResult);
                        // The merged result goes through ClearDuplicatesWarnings before it is
                        // tested; any warning still present makes the final check report the
                        // result instead of opening the form.
                        BusinessResultHelperCompta.ClearDuplicatesWarnings(ref result);
                        if (result.IsSuccess && ecritureResult.Value != null) {
                            ecritureInitNouvelle = ecritureResult.Value;
                            // Moves the entry date onto the default exercise end when the template
                            // date lies outside that exercise.
                            e.EntityView.MiseAJourDateEcriture(ecritureInitNouvelle); //Mise à jour de la date de l'écriture
                        }
                    }
                }
                else {
                    //Recupération de la liste des masque de saisie accessible à l'utilisateur
                    BusinessResult<List<MasqueSaisieEcriture>> resultMasque = e.EntityView.InstanceFor<SaisieEcrituresPrefUtilisateurDataProvider>(SaisieEcrituresPrefUtilisateurDataProvider.Description).ChargerListeMasquesAccessibles(UIContext.DossierId, UIContext.UtilisateurId);
                    // The mask list only decides whether the mask dialog is offered: with at least
                    // one accessible mask the dialog opens, otherwise a warning is shown and no
                    // mask is set.
                    result.Merge(resultMasque);
                    List<MasqueSaisieEcriture> listeMasque = new List<MasqueSaisieEcriture>();
                    if (resultMasque.IsSuccess && resultMasque.Value != null) {
                        listeMasque = resultMasque.Value;
                    }
                    //Si aucun masque accessible pour l'utilisateur alors affichage du warning..
                    if (!listeMasque.IsNullOrEmpty()) {
                        EcritureModeleMasqueSaisie ecriModeleMasqueSaisie = new EcritureModeleMasqueSaisie();
                        // Cancelling the dialog leaves the mask null, so the form is not opened at
                        // the final check and the command ends without a message.
                        if (ecriModeleMasqueSaisie.ShowDialog() == DialogResult.OK) {
                            ecritureInitNouvelle.EcritureInfosComplementaire.MasqueSaisieEcriture = ecriModeleMasqueSaisie.ObtenirValeur();
                        }
                    }
                    else {
                        DialogBox.Warning("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm.WarningModificationModele");
                    }
                }
                // The form opens only when every merged step succeeded with no warning left;
                // otherwise the result's errors or warnings are reported on the template view.
                if (result.IsSuccess && result.AllWarnings().Count == 0) {
                    //Affichage du formulaire de masque de saisie si nécessaire
                    if (ecritureInitNouvelle.EcritureInfosComplementaire.MasqueSaisieEcriture.HasValue) {
                        //Ouverture du formulaire de saisie des écritures et récupération de l'écriture modifié
                        Ecriture ecritureJournalModifiee = SaisieEcrituresFormManager.ShowModeleEcriture(ecritureInitNouvelle);
                        //Si ecriture validée
                        if (ecritureJournalModifiee != null && ecritureJournalModifiee != null && ecritureJournalModifiee.EcritureInfosBase != null && !ecritureJournalModifiee.EcritureInfosBase.JournalId.IsNullOrEmpty()) {
                            //Transformation de l'écriture en modèle
                            BusinessResult<EcritureModele> resultSauvegarde = EcritureModeleTransformation.EcritureVersEcritureModele(ecritureJournalModifiee, e.EntityView.DonneesEcriModeleDataProvider);
                            // The converted template is linked to the selected view only after its
                            // result passes CheckBusinessResult on that view.
                            if (modele.CheckBusinessResult(resultSauvegarde)) {
                                //Association de l'écriture modifiée au modèle selectionné.
                                modele.LierEcriture(resultSauvegarde.Value);
                            }
                        }
                    }
                }
                else {
                    modele.CheckBusinessResult(result);
                }
            }
        }

        /// <summary>
        /// Commande 'ImporterDansDossier' permettant d'importer dans le dossier un modèle d'écriture d'étalon'
        /// </summary>
        public ViewCommand ImporterDansDossierCommand {
           get {
                return GetValue(ImporterDansDossierCommandProperty);
            }
        }
        /// <summary>
        /// Static command property bound to ImporterDansDossierCommand; as with the link command,
        /// the handler reaches the module through e.EntityView.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieEcritureModeleModule> ImporterDansDossierCommandProperty = new ViewCommandProperty<SaisieEcritureModeleModule>(
            "ImporterDansDossierCommand",
            ImporterDansDossierCommandProperty_Execute);

       private static void ImporterDansDossierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcritureModeleModule> e) {
            // A null parameter ends the command before any check or dialog.
            EcritureModeleEtalon modeleEtalonSelectionne = (EcritureModeleEtalon)e.Parameter;
            if (modeleEtalonSelectionne == null) {
                return;
            }

            // Proposer la sauvegarde en cas de modification ou annulation
            if (e.EntityView.CurrentItems.CurrentItem != null) {
                // The current item must validate for the current culture before importing; an
                // invalid item stops the import without any message from this handler.
                if (!e.EntityView.CurrentItems.CurrentItem.Validate(CultureInfo.CurrentCulture)) {
                    return;
                }
            }

            // Pending edits must be saved first or the import is abandoned, because the import
            // ends by reloading the list.
            if (e.EntityView.CurrentItems.EditState == EditState.Editing) { //Proposition de la sauvegarde en cas de modification sans enregistrement
                if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm.ConfirmSauvegardeImport")) == MessageBoxResult.OK) {
                    e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
                }
                else {
                    return;
                }
            }

            BusinessResult result = new BusinessResult();

            //Gestion de l'écrasement du modèle s'il existe déja dans le dossier'
            bool ecraserModele = false;
            // A code already present in the folder asks for overwrite confirmation; refusing stops
            // the import, accepting passes the existing template's id to the service as the one to
            // overwrite.
            if (e.EntityView.ModeleEcriDataProvider.ObtientCodes(UIContext.DossierId).Contains(modeleEtalonSelectionne.Code)) {
                ecraserModele = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm.ConfirmEcraserModele", modeleEtalonSelectionne.Code)) == MessageBoxResult.OK;
                if (!ecraserModele) {
                    return;
                }
            }
            Wait wait = new Wait();
            try {
                // Started inside the try so the finally block stops the wait dialog whatever
                // happens during the import.
                wait.Start(WaitDialogMode.Jauge, WaitOptions.None, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm.ImportEtalonEnCours"));

                //Recuperation de l'id du modèle à écraser
                Guid? modeleEcraserId = null;
                if (ecraserModele) {
                    // The existing template is looked up by the same code that was found in the
                    // folder's code list above.
                    modeleEcraserId = e.EntityView.ModeleEcriDataProvider.DonneModeleEcriParCode(UIContext.DossierId, modeleEtalonSelectionne.Code).Value.Id;
                }

                //Copie de l'étalon dans le dossier en cours
                BusinessResult<Guid?> resultCopieModele = ServiceProviderHelper<IModeleEcritureService>.Instance.CreerModeleEcritureDepuisEtalon(UIContext.DossierId,
                                                                                                                                                  e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut,
                                                                                                                                                  modeleEtalonSelectionne,
                                                                                                                                                  modeleEcraserId,
                                                                                                                                                  (int)e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                // The copy result is reported on the module and merged; success with no returned
                // id skips cache invalidation, reload and the success message.
                e.EntityView.CheckBusinessResult(resultCopieModele);
                result.Merge(resultCopieModele);

                if (result.IsSuccess) {
                    if (resultCopieModele.Value.HasValue) {
                        //Invalidation du cache des tva pour dossier en cours
                        e.EntityView.InstanceFor<TVADataProvider>(TVADataProvider.Description).InvaliderCache(null, UIContext.DossierId);
                        // Journal, account and activity caches are invalidated too, so later reads
                        // from these providers reload after the import.
                        e.EntityView.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).InvaliderCache();
                        e.EntityView.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCache();
                        e.EntityView.InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).InvaliderCache();

                        // The imported template is read back by the id the copy returned, so the
                        // list can be reloaded positioned on its code before the success message.
                        BusinessResult<EcritureModeleDescription> resultModeleEcri = ServiceProviderHelper<IModeleEcritureService>.Instance.ChargerModeleEcritureDescription(UIContext.DossierId, resultCopieModele.Value.Value,true);
                        e.EntityView.CheckBusinessResult(resultModeleEcri);
                        result.Merge(resultModeleEcri);

                        if (result.IsSuccess && resultModeleEcri.Value != null) {
                            // Reselects the imported template by its code after the reload, then
                            // confirms the import to the user.
                            e.EntityView.Reload_Items(resultModeleEcri.Value.Code);
                            DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm.ImportEtalonOk"), MessageBoxButton.OK);
                        }

                    }
                }

            }
            finally {
                // Stops the wait dialog on success, early exit or exception alike.
                wait.Stop();
            }

        }
        #endregion

        #region Méthodes INotificationModule

        /// <summary>
        /// Manager de notification du module.
        /// </summary>
        public NotificationManager NotificationManager {
            get { return _notificationManager; }
        }

        /// <summary>
        /// Demande le lancement du traitement des messages reçus du NotificationManager
        /// </summary>
        public void TraiterMessagesRecus() {
            // Asks the notification manager to process received messages; processing ends in the
            // OnDemandeTraiterMessagesRecusEvent handler below.
            NotificationManager.TraiterMessages();
        }

        private void _notificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e) {
            // While editing, the pending edits are saved instead of reloading; otherwise the list
            // is reloaded and the item with the same code is reselected.
            if (IsEditing) {
                // On interdit a l'utilisateur de rejeter les modifications en cours
                this.Manager.SaveExecutedDefault(this);
            }
            else {
                // Captured before the reload because Reload_Items replaces the items and their
                // current position.
                string codeCollectionCourant = CurrentItems.CurrentItem != null ? CurrentItems.CurrentItem.Code : null;

                this.Reload_Items(codeCollectionCourant);
            }
        }

        #endregion
    }
}
