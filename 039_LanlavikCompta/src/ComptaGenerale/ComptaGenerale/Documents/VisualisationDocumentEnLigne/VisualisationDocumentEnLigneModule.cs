/*
 * Drives an online document viewer popup: it loads the documents linked to one context (dossier,
 * entity, period, association type), keeps the list's current item in sync with a
 * selected-document id, and derives the viewer, message and open-locally button visibilities from
 * the current document. InitialiserContexteVisualisation has to run before any load or
 * notification, because the title, loading, lookup parameters and notification handler all
 * dereference Contexte. Loading happens on the manager's load command or on a visualisation
 * notification, and both paths select the first document. Detaching asks for confirmation, calls
 * the document service when the document exists in the database, sends a notification for entry
 * associations, then removes the document and selects a neighbour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigne;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.IO;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GED.Listes;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using System.IO;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne
{
    /// <summary>
    /// Représente le module de la popin "Visualiser document"
    /// </summary>
    public class VisualisationDocumentEnLigneModule : UIListModule<Document, DocumentView>, INotificationModule
    {
        /// <summary>
        /// Backing field for NotificationManager. It is created lazily by that getter, so code
        /// reads the property rather than this field.
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// Created once in the constructor and passed to DocumentRules.ExisteDocumentEnBdd.
        /// RetirerDocumentCourantEtAfficherSuivant builds its own local provider instead of using
        /// this one.
        /// </summary>
        private Common.GED.FournisseurDocumentEnLigne FournisseurDocumentEnLigne
        {
            get;
        }

        /// <summary>
        /// Holds the identifiers and file directory that almost every member reads.
        /// InitialiserContexteVisualisation replaces it, while the notification handler changes its
        /// fields in place.
        /// </summary>
        protected ContexteVisualisationDocumentEnLigne Contexte
        {
            get;
            set;
        }
        
        /// <summary>
        /// DataProvider des documents
        /// </summary>
        public DocumentDataProvider DocumentDataProvider
        {
            get
            {
                // Resolves the provider through its description, the same way the removal path
                // resolves it to empty its cache.
                return InstanceFor(DocumentDataProvider.Description);
            }
        }

        /// <summary>
        /// Constructeur de la classe VisualisationDocumentEnLigneModule.
        /// </summary>
        public VisualisationDocumentEnLigneModule()
        {

            // The constructor wires every handler before the module is used. Loading, lookup
            // initialisation and the two selection-sync directions all depend on these
            // subscriptions.
            Manager.LoadExecuted += Manager_LoadExecuted;

            // Registers a handler on the lookup bound to IdDocumentSelectionne, so the document
            // search popup gets the same scope as this viewer.
            Lanlavik.Windows.Lookups.Internal.UILookupModuleBase<DocumentLookupModule, Document, GED.VisualisationDocument.DocumentView, System.Guid, ParamLookupDocument, EntityViewBase<ParamLookupDocument>>.LookupEvents[DocumentView.IdDocumentSelectionneProperty].Initialize += VisualisationDocumentModule_Initialize;

            // This direction of the selection sync moves the list's current item when the lookup's
            // selected id changes.
            DocumentView.IdDocumentSelectionneProperty.Changed += IdDocumentProperty_Changed;

            // This is the reverse direction: a change of current item writes the item's id back
            // into its selection property.
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;

            FournisseurDocumentEnLigne = new Common.GED.FournisseurDocumentEnLigne();
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
            // Subscribes only after base initialisation. The subscription sits in a virtual method
            // so that derived modules can replace it.
            ReagirNotificationVisualisationDocument();
        }

        /// <summary>
        /// Virtual hook with two effects. Returning false hides the detach command through
        /// DetacherDocumentCommandRightType and also makes its CanExecute false.
        /// </summary>
        protected virtual Boolean EstDetachementDocumentAutorise()
        {
            return true;
        }

        protected virtual void ReagirNotificationVisualisationDocument()
        {
            InstanceFor(VisualisationDocumentUINotifier.VisualisationDocumentNotifierDescription).Notified += VisualisationDocumentModule_Notified;
        }

        protected virtual string ObtenirTitreFenetre()
        {
            // The title depends only on the calling module, so it is recomputed whenever
            // ModuleAppelant may have changed.
            return VisualisationDocumentRules.DonnerTitreFenetre(Contexte.ModuleAppelant);
        }

        /// <summary>
        /// Always allows closing here. It is virtual so that derived modules can override it.
        /// </summary>
        public virtual Boolean EstFermetureFenetreAutorisee()
        {
            return true;
        }

        /// <summary>
        /// Titre de la fenêtre
        /// </summary>
        public string TitreFenetre
        {
            get
            {
                return GetValue(TitreFenetreProperty);
            }
            set
            {
                SetValue(TitreFenetreProperty, value);
            }
        }

        /// <summary>
        /// Message à afficher si le document n'est pas visualisable
        /// </summary>
        public string MessageDocumentNonVisualisable
        {
            get
            {
                return GetValue(MessageDocumentNonVisualisableProperty);
            }
            set
            {
                SetValue(MessageDocumentNonVisualisableProperty, value);
            }
        }

        /// <summary>
        /// Initialisation du manager de notifications (commande de détachement/d'affichage du document suivant)/
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // The manager listens to no message type, so this module only uses it to send
                // messages such as the detachment notice.
                if ((_notificationManager == null))
                {
                    _notificationManager = new NotificationManager();
                    _notificationManager.TypesMessageAEcouter = TypeMessageNotification.AucunMessage;
                }

                return _notificationManager;
            }
        }

        /// <summary>
        /// Traiter les messages.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            // Runs whatever processing the notification manager performs on its pending messages.
            NotificationManager.TraiterMessages();
        }

        /// <summary>
        /// Chargement de la liste des documents et déplacement sur le premier élément
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">paramètres évènement</param>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // A load request reloads the list and reselects the first document, which replaces any
            // previous selection.
            ChargerListeDocumentEtDeplacementPremierDocument();
        }

        /// <summary>
        /// Reception notification affichage écritures.
        /// </summary>
        /// <param name="sender">Instance du notifier.</param>
        /// <param name="e">Arguments de l'évènement notification</param>
        private void VisualisationDocumentModule_Notified(object sender, VisualisationDocumentEventArgs e)
        {
            // Updates the existing context in place rather than replacing it. Chemin is not copied
            // from the event, so file paths keep the directory given at initialisation.
            Contexte.DomaineId = e.DomaineId;
            Contexte.DossierId = e.DossierId;
            Contexte.EntiteId = e.EntiteId;
            Contexte.PeriodeId = e.PeriodeId;
            Contexte.TypeAssociation = e.TypeAssociation;
            Contexte.ModuleAppelant = e.ModuleAppelant;

            // The title is refreshed before reloading because the notifying module may differ from
            // the previous caller.
            TitreFenetre = ObtenirTitreFenetre();

            ChargerListeDocumentEtDeplacementPremierDocument();
        }

        /// <summary>
        /// Evenement d'initialisation de la popin de recherche de document de GED.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e"> e </param>
        private void VisualisationDocumentModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupDocument> e)
        {
            // Copies the viewer's scope into the lookup parameters so the search only proposes
            // documents of the same dossier, entity, period and association type.
            e.Params.DomaineId = Contexte.DomaineId;
            e.Params.DossierId = Contexte.DossierId;
            e.Params.EntiteId = Contexte.EntiteId;
            e.Params.PeriodeId = Contexte.PeriodeId;
            e.Params.TypeAssociation = Contexte.TypeAssociation;
        }

        /// <summary>
        /// Changement du document sélectionné dans la recherche.
        /// </summary>
        /// <param name="sender">Instance deu déclencheur de l'évènement.</param>
        /// <param name="e">Arguments de l'évènement.</param>
        private void IdDocumentProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Document, DocumentView, Guid?> e)
        {
            // An empty or null id clears the list selection instead of searching for a match.
            if (e.CurrentValue.IsNullOrEmpty())
            {
                CurrentItems.MoveCurrentTo(null);
            }
            else
            {
                if (CurrentItems.IsNotNullOrEmpty())
                {
                    // If no loaded document matches the id, MoveCurrentTo(null) leaves no current
                    // item, so CurrentItem is checked before it is dereferenced.
                    DocumentView documentView = CurrentItems.FirstOrDefault(doc => e.CurrentValue.IsEqual(doc.Id));

                    CurrentItems.MoveCurrentTo(documentView);
                    if (CurrentItems.CurrentItem != null)
                    {
                        // Writes the id back onto the newly current item, so the properties that
                        // depend on IdDocumentSelectionne re-evaluate.
                        CurrentItems.CurrentItem.IdDocumentSelectionne = CurrentItems.CurrentItem.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Changement du document sélectionné dans la liste.
        /// </summary>
        /// <param name="sender">Instance deu déclencheur de l'évènement.</param>
        /// <param name="e">Arguments de l'évènement.</param>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<DocumentView> e)
        {
            if (e.NewCurrentItem != null)
            {
                // Copies the new item's id into its selection property. CheminFichierComplet and
                // both commands depend on that property, so they refresh after each list move.
                CurrentItems.CurrentItem.IdDocumentSelectionne = e.NewCurrentItem.Id;
            }
        }

        /// <summary>
        /// Initialise le contexte de visualisation.
        /// </summary>
        /// <param name="contexte">Paramètres de contexte de visualisation des documents en ligne.</param>
        public void InitialiserContexteVisualisation(ContexteVisualisationDocumentEnLigne contexte)
        {
            // Must be called before any load or notification, since those paths read and change
            // this object.
            Contexte = contexte;

            TitreFenetre = ObtenirTitreFenetre();
        }

        /// <summary>
        /// Type des droits sur la commande "Détacher document".
        /// </summary>
        public RightType DetacherDocumentCommandRightType
        {
            get
            {
                // Hidden removes the command from view when detaching is disallowed. Otherwise the
                // command gets update rights.
                if (!EstDetachementDocumentAutorise())
                {
                    return RightType.Hidden;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        /// <summary>
        /// "Détacher document"
        /// (détacher le document du dossier et l'envoyer en bannette).
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.IdDocumentSelectionne")]
        public ViewCommand DetacherDocumentCommand
        {
            get
            {
                return GetValue(DetacherDocumentCommandProperty);
            }
        }


        /// <summary>
        /// Evaluation des possiblités de détacher le Document
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private static void DetacherDocumentCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<VisualisationDocumentEnLigneModule> e)
        {
            // Enablement depends only on the hook, not on a current item being present.
            // DetacherDocumentCourant itself does nothing when there is no current item.
            e.CanExecute = e.EntityView.EstDetachementDocumentAutorise();
        }

        /// <summary>
        /// Détacher le document du dossier et l'envoyer en bannette
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private static void DetacherDocumentCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<VisualisationDocumentEnLigneModule> e)
        {
            // Static handler. The module instance is reached through e.EntityView.
            e.EntityView.DetacherDocumentCourant();
        }

        /// <summary>
        /// "Ouvrir le document dans l'application associée".
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.IdDocumentSelectionne")]
        public ViewCommand OuvrirDocumentCommand
        {
            get
            {
                return GetValue(OuvrirDocumentCommandProperty);
            }
        }

        /// <summary>
        /// Evaluation des possiblités de ouvrir le document.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private static void OuvrirDocumentCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<VisualisationDocumentEnLigneModule> e)
        {
            // Enabled only when a full path is available, which requires a current document with a
            // file name and a non-empty Contexte.Chemin.
            e.CanExecute = !(string.IsNullOrEmpty(e.EntityView.CheminFichierComplet));
        }

        /// <summary>
        /// Ouvrir le document dans l'application associée.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private static void OuvrirDocumentCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<VisualisationDocumentEnLigneModule> e)
        {
            string fichierCourant = e.EntityView.CheminFichierComplet;

            //Si un fichier doit être ouvert
            if (fichierCourant.IsNotNullOrEmpty())
            {
                //Ouverture du fichier
                ShellHelper.OpenFileWithShell(fichierCourant);
            }
        }

        /// <summary>
        /// Le chemin complet du fichier.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.IdDocumentSelectionne")]
        public string CheminFichierComplet
        {
            get { 
                // Recomputed each time the dependency fires, but the result is cached in
                // DernierNomFichierCharge between changes of file name.
                return ObtenirCheminFichierComplet(); 
            }

        }

        private string ObtenirCheminFichierComplet()
        {
            if (DocumentCourant != null)
            {
                // The path is rebuilt only when nothing is cached yet or the current document's
                // file name differs from the cached one. For example, with Chemin "C:\Docs" and
                // file "a.pdf" it gives "C:\Docs\a.pdf", and moving to "b.pdf" rebuilds it as
                // "C:\Docs\b.pdf".
                if (DernierNomFichierCharge.IsNullOrEmpty() || !DocumentCourant.NomFichier.Equals(NomFichierDocumentCourant))
                {
                    // When the new file name or Chemin is empty, nothing is reassigned and the
                    // previously cached path is returned unchanged.
                    if (DocumentCourant.NomFichier.IsNotNullOrEmpty() && Contexte.Chemin.IsNotNullOrEmpty())
                    {
                        DernierNomFichierCharge = Path.Combine(Contexte.Chemin, DocumentCourant.NomFichier);
                        NomFichierDocumentCourant = DocumentCourant.NomFichier;
                    }
                }
            }

            // Without a current document the cached path becomes empty. NomFichierDocumentCourant
            // is left as it was.
            if (DocumentCourant == null)
            {
                DernierNomFichierCharge = "";
            }

            return DernierNomFichierCharge;
        }

        /// <summary>
        /// Document en cours d'édition.
        /// </summary>
        public Document DocumentCourant
        {
            get
            {
                // Null whenever the list or its current item is missing, which callers test before
                // using it.
                return CurrentItems?.CurrentItem?.Entity;
            }
        }

        /// <summary>
        /// File name that produced DernierNomFichierCharge, used to detect a change of document.
        /// </summary>
        private string NomFichierDocumentCourant { get; set; }

        /// <summary>
        /// Last computed full path. It is returned as is while the current file name stays the
        /// same.
        /// </summary>
        private string DernierNomFichierCharge { get; set; }

        /// <summary>
        /// Affichage du viewer.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public Visibility ViewerVisibility
        {
            get
            {

                // When there is no current item, null is passed to the rule, which decides whether
                // the embedded viewer shows.
                if (VisualisationDocumentRules.EstDocumentVisualisablePourVisualiseurDocumentEnLigne(CurrentItems.CurrentItem?.Entity))
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Affichage du message d'erreur.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public Visibility MessageViewerNonUtilisableVisibility
        {
            get
            {
                // This getter also sets MessageDocumentNonVisualisable as a side effect, so the
                // message text changes only when the current position changes.
                if (VisualisationDocumentRules.EstDocumentVisualisablePourVisualiseurDocumentEnLigne(CurrentItems.CurrentItem?.Entity))
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    // Order of the cases: a locally openable file gets the "not viewable online"
                    // text first, then an empty selection gets the "no document" text, and
                    // everything else gets the generic text.
                    if (ButtonOuvrirEnLocalVisibility == Visibility.Visible)
                    {
                        MessageDocumentNonVisualisable = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigneForm.DocumentNonVisualisableEnLigne");
                    }
                    else if (CurrentItems.CurrentItem == null)
                    {
                        MessageDocumentNonVisualisable = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigneForm.AucunDocumentVisualisable");
                    }
                    else
                    {
                        MessageDocumentNonVisualisable = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.VisualisationDocumentEnLigneForm.DocumentNonVisualisable");
                    }

                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Affichage du bouton ouvrir en local.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public Visibility ButtonOuvrirEnLocalVisibility
        {
            get
            {
                // Hidden when the document is viewable online, in FAH mode, or when no file exists
                // at the computed path. File.Exists returns false for an empty path, so the button
                // is also hidden without a current document.
                if (VisualisationDocumentRules.EstDocumentVisualisablePourVisualiseurDocumentEnLigne(CurrentItems.CurrentItem?.Entity) 
                    || ApplicationHelper.EstModeFAH || !File.Exists(CheminFichierComplet))
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Détacher le document de la GED et l'envoyer en bannette
        /// </summary>
        private void DetacherDocumentCourant()
        {
            // Does nothing without a current item.
            if (CurrentItems.CurrentItem != null)
            {
                // Documents the rules refuse to detach from the viewer only get an error, and
                // nothing is changed.
                if (DocumentRules.EstDocumentDetachableDepuisViewer(CurrentItems.CurrentItem.Entity) == false)
                {
                    DialogBox.Error("ComptaGenerale.ComptaGenerale.GED.VisualisationDocumentForm.DetachementDocumentLocalImpossible");
                    return;
                }

                BusinessResult<bool> resultExisteDocumentEnBDD = DocumentRules.ExisteDocumentEnBdd(CurrentItems.CurrentItem.Entity, FournisseurDocumentEnLigne);
                // Only a successful check that finds the document in the database leads to the
                // service call. A failed check or a false value falls back to detaching from the
                // view only.
                if (CheckBusinessResult(resultExisteDocumentEnBDD) && resultExisteDocumentEnBDD.Value)
                {
                    DeplacerDocumentVersBannette();
                }
                else
                {
                    DetacherDocument();
                }
            }
        }

        private void DeplacerDocumentVersBannette()
        {
            MessageBoxResult result = DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.GED.VisualisationDocumentForm.ConfirmationDetachementBannette", MessageBoxButton.YesNo);

            if (result == MessageBoxResult.Yes)
            {
                // Starts as an empty result. With an unknown calling module the service is not
                // called, and this default result is what CheckBusinessResult evaluates.
                BusinessResult result2 = new BusinessResult();
                if (!object.Equals(Contexte.ModuleAppelant, GEDModuleAppelant.ModuleInconnu))
                {
                    // Detaches through the document service using the context's domain, entity and
                    // association type, plus the current document's dossier and id.
                    result2 = ServiceProviderHelper<Common.GED.IDocumentService>.Instance.DetacherDocument(Contexte.DomaineId, CurrentItems.CurrentItem.Entity.DossierId, CurrentItems.CurrentItem.Entity.Id, Contexte.TypeAssociation, Contexte.EntiteId);
                }

                if (CheckBusinessResult(result2))
                {
                    // The document is removed from the view only when the result check succeeds.
                    NotifierEtRetirerDocumentCourant();
                }
            }
        }

        private void DetacherDocument()
        {
            // This path only asks for confirmation. No service call is made before notifying and
            // removing.
            MessageBoxResult result = DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.GED.VisualisationDocumentForm.ConfirmationDetachement", MessageBoxButton.YesNo);

            if (result == MessageBoxResult.Yes)
            {
                NotifierEtRetirerDocumentCourant();
            }
        }


        private void NotifierEtRetirerDocumentCourant()
        {
            // Notification must come first because it reads the current item's file name, which
            // the removal step changes.
            NotifierDetachementDocument();
            RetirerDocumentCourantEtAfficherSuivant();
        }

        private void NotifierDetachementDocument()
        {
            // Only entry associations notify. The message carries the entry id and file name, is
            // sent at high urgency, and is followed by a refresh of the bannette page.
            if (Contexte.TypeAssociation == TypeAssociationDocument.Ecriture)
            {
                ContexteMessageNotificationDetachementDocument contexteMessage = new ContexteMessageNotificationDetachementDocument()
                {
                    EcritureId = Contexte.EntiteId,
                    NomFichier = CurrentItems.CurrentItem.Entity.NomFichier
                };

                NotificationManager.AjouterMessageAEnvoyerAvecContexte(TypeMessageNotification.DetachementDocument, TypeUrgenceMessageNotification.UrgenceHaute, contexteMessage);
                NotificationManager.EnvoyerMessages();
                global::Lanlavik.Compta.ComptaGenerale.Documents.DocumentPageWebHelper.RafraichirConsulterBannette();
            }
        }

        private void RetirerDocumentCourantEtAfficherSuivant()
        {
            // Position, id and last-item flag are captured before removal, because removing shifts
            // the remaining items.
            int positionActuelle = CurrentItems.CurrentPosition;
            Guid documentCourantId = CurrentItems.CurrentItem.IdDocumentSelectionne.Value;
            bool dernierDocumentCourant = positionActuelle == CurrentItems.Count - 1;

            // Removes every loaded entity whose id matches the selected document, then refreshes
            // the view so Count and indexes reflect the removal.
            CurrentEntities.RemoveWhere(doc => documentCourantId.IsEqual(doc.Id));
            CurrentItems.Refresh();

            // With an unknown calling module, the document provider's cache and viewer are
            // refreshed from the remaining entities, which requires PeriodeId to have a value.
            // Otherwise the data provider's cache for this entity, period and type is emptied.
            if (Contexte.ModuleAppelant == GEDModuleAppelant.ModuleInconnu)
            {
                IFournisseurDocument FournisseurDocumentEnLigne = new Common.GED.FournisseurDocumentEnLigne();
                FournisseurDocumentEnLigne.ActualiserCacheDocument(Contexte.EntiteId, Contexte.PeriodeId.Value, Contexte.TypeAssociation, CurrentEntities, false);

                FournisseurDocumentEnLigne.ActualiserVisionneuse(Contexte.DossierId, Contexte.EntiteId, Contexte.PeriodeId.Value, Contexte.TypeAssociation, CurrentEntities, Contexte.ModuleAppelant, null);
            }
            else
            {
                InstanceFor(DocumentDataProvider.Description).ViderCache(Contexte.EntiteId, Contexte.PeriodeId, Contexte.TypeAssociation);
            }

            // With an empty list no item is selected, and the visibilities fall back to the "no
            // document" state.
            if (CurrentItems.Count > 0)
            {
                if (dernierDocumentCourant)
                {
                    // A removed last item selects the new last one. For example, removing index 2
                    // of 3 selects index 1.
                    CurrentItems.MoveCurrentToLast();
                    CurrentItems.CurrentItem.IdDocumentSelectionne = CurrentItems.CurrentItem.Id;
                }
                else
                {
                    // Otherwise the same index now holds the following document. For example,
                    // removing index 1 of 3 selects the former index 2, which is now at index 1.
                    CurrentItems.MoveCurrentTo(CurrentItems[positionActuelle]);
                    CurrentItems.CurrentItem.IdDocumentSelectionne = CurrentItems.CurrentItem.Id;
                }
            }
        }

        #region Commandes

        /// <summary>
        /// Charger la liste des documents et déplacer sur le premier élément
        /// </summary>
        protected void ChargerListeDocumentEtDeplacementPremierDocument()
        {
            // An empty result leaves no document selected.
            ChargerListeDocument();

            if (CurrentItems.Count > 0)
            {
                CurrentItems.MoveCurrentToFirst();
                // Writes the id explicitly so the lookup and the dependent properties match the
                // first document.
                CurrentItems.CurrentItem.IdDocumentSelectionne = CurrentItems.CurrentItem.Id;
            }
        }

        private void ChargerListeDocument()
        {
            // Queries with the context's dossier, entity, period and association type.
            var ListDocBR = DocumentDataProvider.ChargerListeDocument(Contexte.DossierId, Contexte.EntiteId, Contexte.PeriodeId, Contexte.TypeAssociation);
            if (CheckBusinessResult(ListDocBR))
            {
                // The list is replaced only when the check succeeds and a value is returned.
                // Otherwise the previously loaded documents stay in place.
                if (ListDocBR.Value != null)
                {
                    CurrentEntities.LoadFrom(ListDocBR.Value);
                    CurrentItems.Refresh();
                }
            }
        }
        #endregion

        /// <summary>
        /// Titre de la fenêtre
        /// </summary>
        public static readonly ViewValueProperty<VisualisationDocumentEnLigneModule, string> TitreFenetreProperty = new ViewValueProperty<VisualisationDocumentEnLigneModule, string>("TitreFenetre");

        /// <summary>
        /// Message à afficher si le document n'est pas visualisable
        /// </summary>
        public static readonly ViewValueProperty<VisualisationDocumentEnLigneModule, string> MessageDocumentNonVisualisableProperty = new ViewValueProperty<VisualisationDocumentEnLigneModule, string>("MessageDocumentNonVisualisable");

        /// <summary>
        /// Commande Détacher Document."
        /// </summary>
        public static readonly ViewCommandProperty<VisualisationDocumentEnLigneModule> DetacherDocumentCommandProperty = new ViewCommandProperty<VisualisationDocumentEnLigneModule>("DetacherDocumentCommand", DetacherDocumentCommandProperty_Execute, DetacherDocumentCommandProperty_CanExecute, new IExtendedInputGesture[0]);

        /// <summary>
        /// Commande
        /// Ouvrir Document.
        /// </summary>
        public static readonly ViewCommandProperty<VisualisationDocumentEnLigneModule> OuvrirDocumentCommandProperty = new ViewCommandProperty<VisualisationDocumentEnLigneModule>("OuvrirDocumentCommand", OuvrirDocumentCommandProperty_Execute, OuvrirDocumentCommandProperty_CanExecute, new IExtendedInputGesture[0]);

    }
}
