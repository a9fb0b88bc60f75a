/*
 * Runs a document viewer for one context (domain, dossier, period, entity, association type). It
 * loads that context's documents, keeps the selected document in step with the list, and lets the
 * user detach the current document. A notifier subscribed in OnInitialized delivers the context,
 * and its handler passes it to InitialiserContexte. InitialiserContexte copies the context onto
 * CurrentEntity, reloads and sorts the documents, selects the first one and sets the window title.
 * Selection moves both ways: changing the list's current item sets IdDocumentSelectionne, and
 * setting IdDocumentSelectionne moves the list's current item.
 */
using System;
using System.Linq;
using System.Windows;

using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.GED.Listes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.VisualisationDocument;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
    public partial class VisualisationDocumentModule
        : UIItemModule<ContexteVisualisationDocument, ContexteVisualisationDocumentView>
        , INotificationModule
    {
        #region Property Declarations

        /// <summary>
        /// View property holding the window title, set at the end of InitialiserContexte from the
        /// calling module.
        /// </summary>
        public static readonly ViewValueProperty<VisualisationDocumentModule, string> TitreFenetreProperty
            = new ViewValueProperty<VisualisationDocumentModule, string>("TitreFenetre");

        #endregion

        #region Property Accessors

        private CO_PrefGenerale _preferencesGenerales;

        private NotificationManager _notificationManager;

        public Document DocumentCourant
        {
            get
            {
                // Returns null when there is no current item, no document list, or no current
                // document in that list, so callers test it before use.
                return CurrentItem?.ListeDocument?.CurrentItem?.Entity;
            }
        }

        /// <summary>
        /// Created once in the constructor and passed to DocumentRules.ExisteDocumentEnBdd on each
        /// detach.
        /// </summary>
        private FournisseurDocumentGED FournisseurDocumentGED { get; }

        #endregion Property Accessors

        #region Constructors

        public VisualisationDocumentModule()
        {
            // The lookup's parameters are filled from CurrentEntity, so document searches stay
            // limited to the context loaded by InitialiserContexte.
            DocumentLookupModule.LookupEvents[ContexteVisualisationDocumentView.IdDocumentSelectionneProperty].Initialize += VisualisationDocumentModule_Initialize;

            ContexteVisualisationDocumentView.IdDocumentSelectionneProperty.Changed += IdDocumentSelectionneProperty_Changed;

            ContexteVisualisationDocumentView.ListeDocumentProperty.CurrentItemChange += ListeDocumentProperty_CurrentItemChange;

            FournisseurDocumentGED = new FournisseurDocumentGED();
        }

        #endregion Constructors

        #region OnInitialized

        public override void OnInitialized()
        {
            base.OnInitialized();

            InstanceFor<UINotifier<VisualisationDocumentEventArgs>>(VisualisationDocumentUINotifier.VisualisationDocumentNotifierDescription).Notified += VisualisationDocumentModule_Notified;
        }

        #endregion OnInitialized

        #region Methods

        public void InitialiserContexte(ContexteVisualisationDocument documentContexte)
        {
            // Only the identifiers, path and calling module are copied here, not ListeDocument, so
            // the displayed list always comes from the data provider below.
            MettreAJourEntiteContexte(documentContexte);

            var resultListeDocument = InstanceFor<DocumentDataProvider>(DocumentDataProvider.Description).ChargerListeDocument(documentContexte.DossierId, documentContexte.EntiteId,
                    documentContexte.PeriodeId, documentContexte.TypeAssociation);

            // On a failed or null result the old list stays in place, but the selection is
            // cleared.
            if (CheckBusinessResult(resultListeDocument) && resultListeDocument.Value != null)
            {
                // Sorting by file name fixes the display order, and with it which document is
                // selected first.
                var listeDocument = resultListeDocument.Value.OrderBy(doc => doc.NomFichier).ToList();
                CurrentItem.SetValueWithoutEdit(ContexteVisualisationDocumentView.ListeDocumentProperty, listeDocument);
                // Setting the id fires IdDocumentSelectionneProperty_Changed, which moves the list
                // onto that document. An empty list gives null and clears the selection.
                CurrentItem.IdDocumentSelectionne = listeDocument.FirstOrDefault()?.Id;
            }
            else
            {
                CurrentItem.IdDocumentSelectionne = null;
            }
            TitreFenetre = VisualisationDocumentRules.DonnerTitreFenetre(documentContexte.ModuleAppelant);
        }

        private void MettreAJourEntiteContexte(ContexteVisualisationDocument contexteVisualisation)
        {
            // Created on first use, then reused and overwritten field by field on each later call.
            if (CurrentEntity == null)
            {
                CurrentEntity = new ContexteVisualisationDocument();
            }
            CurrentEntity.DomaineId = contexteVisualisation.DomaineId;
            CurrentEntity.DossierId = contexteVisualisation.DossierId;
            CurrentEntity.PeriodeId = contexteVisualisation.PeriodeId;
            CurrentEntity.Chemin = contexteVisualisation.Chemin;
            CurrentEntity.TypeAssociation = contexteVisualisation.TypeAssociation;
            CurrentEntity.EntiteId = contexteVisualisation.EntiteId;
            CurrentEntity.ModuleAppelant = contexteVisualisation.ModuleAppelant;
        }

        private void DetacherDocumentCourant()
        {
            if (DocumentCourant != null)
            {
                // Rejected documents get an error message and no confirmation dialog.
                if (!DocumentRules.EstDocumentDetachableDepuisViewer(DocumentCourant))
                {
                    DialogBox.Error("ComptaGenerale.ComptaGenerale.GED.VisualisationDocumentForm.DetachementDocumentLocalImpossible");
                    return;
                }
                var resultExisteDocumentEnBase = DocumentRules.ExisteDocumentEnBdd(DocumentCourant, FournisseurDocumentGED);
                // A failed existence check is treated like "not in database" and goes through the
                // local-only detach.
                if (CheckBusinessResult(resultExisteDocumentEnBase) && resultExisteDocumentEnBase.Value)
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
            var resultat = DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.GED.VisualisationDocumentForm.ConfirmationDetachementBannette", MessageBoxButton.YesNo);
            if (resultat == MessageBoxResult.Yes)
            {
                BusinessResult resultDetachement = new BusinessResult();
                // For ModuleParametrage no service call is made, and CheckBusinessResult sees the
                // freshly constructed BusinessResult.
                if (CurrentEntity.ModuleAppelant != GEDModuleAppelant.ModuleParametrage)
                {
                    resultDetachement = ServiceProviderHelper<IDocumentService>.Instance.DetacherDocument(CurrentEntity.DomaineId, CurrentEntity.DossierId, DocumentCourant.Id, CurrentEntity.TypeAssociation, CurrentEntity.EntiteId);
                }
                if (CheckBusinessResult(resultDetachement))
                {
                    NotifierEtRetirerDocumentCourant();
                }
            }
        }

        private void DetacherDocument()
        {
            var resultat = DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.GED.VisualisationDocumentForm.ConfirmationDetachement", MessageBoxButton.YesNo);
            if (resultat == MessageBoxResult.Yes)
            {
                NotifierEtRetirerDocumentCourant();
            }
        }

        private void NotifierEtRetirerDocumentCourant()
        {
            // Must run before the removal, because the notification reads DocumentCourant, which
            // points to another document once the list is rebuilt.
            NotifierDetachementDocument();
            RetirerDocumentCourantEtAfficherSuivant();
        }

        private void RetirerDocumentCourantEtAfficherSuivant()
        {
            // Position and the "was last" flag are captured before the list is replaced, because
            // the replacement resets the current position.
            int positionDocumentSupprime = CurrentItem.ListeDocument.CurrentPosition;
            // Example with three documents: removing index 2 sets voirDernier, and the new last
            // (index 1) is shown. Removing index 0 shows the new index 0, formerly the second
            // document.
            bool voirDernier = positionDocumentSupprime == CurrentItem.ListeDocument.Count - 1;

            // A new list without the current document's id is assigned without an edit, so the
            // removal is not tracked as a user change.
            CurrentItem.SetValueWithoutEdit(ContexteVisualisationDocumentView.ListeDocumentProperty, CurrentEntity.ListeDocument.Where(doc => !GuidHelper.IsEqual(DocumentCourant.Id, doc.Id)).ToList());
            // Clears the provider's cached list for this entity, period and association type, so a
            // later ChargerListeDocument does not return the detached document.
            InstanceFor<DocumentDataProvider>(DocumentDataProvider.Description).ViderCache(CurrentItem.EntiteId, CurrentItem.PeriodeId, CurrentItem.TypeAssociation);

            if (CurrentItem.ListeDocument.Count > 0)
            {
                if (voirDernier)
                {
                    CurrentItem.IdDocumentSelectionne = CurrentItem.ListeDocument.Last().Id;
                }
                else
                {
                    // Safe only because voirDernier was false. The removed document was not last,
                    // so its old index still exists in the shortened list.
                    CurrentItem.IdDocumentSelectionne = CurrentItem.ListeDocument[positionDocumentSupprime].Id;
                }
            }
            else
            {
                CurrentItem.IdDocumentSelectionne = null;
            }
        }

        private void NotifierDetachementDocument()
        {
            // Only documents attached to an accounting entry produce a notification. Other
            // association types are removed silently.
            if (CurrentItem.TypeAssociation == TypeAssociationDocument.EcritureComptable)
            {
                var messageNotificationDetachementDocument = new ContexteMessageNotificationDetachementDocument()
                {
                    EcritureId = CurrentItem.EntiteId,
                    NomFichier = DocumentCourant.NomFichier
                };
                NotificationManager.AjouterMessageAEnvoyerAvecContexte(TypeMessageNotification.DemandeValidation, TypeUrgenceMessageNotification.Moyenne, messageNotificationDetachementDocument);
                // Queued messages are sent at once, not held until a later batch.
                NotificationManager.EnvoyerMessages();
            }
        }

        private void VisualisationDocumentModule_Notified(object sender, VisualisationDocumentEventArgs e)
        {
            // Copies the event fields into a fresh context. InitialiserContexte then copies them
            // onto CurrentEntity and reloads the list itself.
            var documentContexte = new ContexteVisualisationDocument()
            {
                DomaineId = e.DomaineId,
                DossierId = e.DossierId,
                EntiteId = e.EntiteId,
                PeriodeId = e.PeriodeId,
                TypeAssociation = e.TypeAssociation,
                ModuleAppelant = e.ModuleAppelant,
                ListeDocument = e.ListeDocument,
                Chemin = e.Chemin
            };
            InitialiserContexte(documentContexte);
        }

        #endregion Methods

        #region Events

        private void ListeDocumentProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<DocumentView> e)
        {
            if (e.NewCurrentItem != null)
            {
                // Keeps the id in step with the user's navigation. Its Changed handler then moves
                // the list back to this same item.
                CurrentItem.IdDocumentSelectionne = e.NewCurrentItem.Id;
            }
            else
            {
                CurrentItem.IdDocumentSelectionne = null;
            }
        }

        private void VisualisationDocumentModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupDocument> e)
        {
            // Runs whenever the lookup initializes, so it reflects the context last set by
            // InitialiserContexte.
            e.Params.DomaineId = CurrentEntity.DomaineId;
            e.Params.DossierId = CurrentEntity.DossierId;
            e.Params.EntiteId = CurrentEntity.EntiteId;
            e.Params.PeriodeId = CurrentEntity.PeriodeId;
            e.Params.TypeAssociation = CurrentEntity.TypeAssociation;
        }

        private void IdDocumentSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContexteVisualisationDocument, ContexteVisualisationDocumentView, Guid?> e)
        {
            // A null or empty id clears the list's current item.
            if (e.CurrentValue.IsNullOrEmpty())
            {
                CurrentItem.ListeDocument.MoveCurrentTo(null);
            }
            else if (CurrentEntity.ListeDocument.IsNotNullOrEmpty())
            {
                // An id that is not in the list gives null here, which clears the current item.
                var documentSelectionne = CurrentItem.ListeDocument.FirstOrDefault(doc => GuidHelper.IsEqual(e.CurrentValue, doc.Id));
                CurrentItem.ListeDocument.MoveCurrentTo(documentSelectionne);
            }
        }

        #endregion Events
    }
}
