/*
 * Resolves where the currently displayed document can be opened from: a URL from the document
 * platform when the storage mode is platform, otherwise a path under the current entity's folder.
 * The result is cached in DernierNomFichierCharge under a key kept in NomFichierDocumentCourant,
 * and is read through CheminFichierComplet. The open and detach commands base their CanExecute on
 * that value. Visibility of the detach button comes from general preferences, which are loaded on
 * first read, and a notification manager is also created on first use.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.IO;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
    public partial class VisualisationDocumentModule
    {
        /// <summary>
        /// Recomputed whenever the selected id changes, which also refreshes both commands'
        /// CanExecute.
        /// </summary>
        [DependOn("CurrentItem.IdDocumentSelectionne")]
        public string CheminFichierComplet
        {
            get
            {
                return ObtenirCheminFichierComplet();
            }
        }

        #region Private attribues
        /// <summary>
        /// Despite its name, holds the cache key (storage mode, file name, reference id and folder
        /// joined with "|"), not a file name.
        /// </summary>
        string NomFichierDocumentCourant { get; set; }

        /// <summary>
        /// Last resolved path or URL; null or empty forces the next read to resolve again.
        /// </summary>
        string DernierNomFichierCharge { get; set; }
        #endregion

        #region Méthodes privées

        private string ObtenirCheminFichierComplet()
        {
            if (DocumentCourant != null)
            {
                // Caches the last resolved path and recomputes only when the document (storage
                // mode, file name, reference or folder) changes, so a platform URL is not fetched
                // again on every binding read.
                string cleDocument = string.Join("|", DocumentCourant.ModeStockage, DocumentCourant.NomFichier, DocumentCourant.ReferenceId, CurrentEntity != null ? CurrentEntity.Chemin : null);
                // An empty previous result also triggers resolution, so a document whose URL or
                // path could not be found is retried on every read rather than cached as empty.
                if (DernierNomFichierCharge.IsNullOrEmpty() || !string.Equals(cleDocument, NomFichierDocumentCourant))
                {
                    // Platform documents resolve to a URL, others to a path under the context
                    // folder; either can be empty when data is missing.
                    DernierNomFichierCharge = DocumentCourant.ModeStockage == EnumModeStockageFichier.PlateForme ? ObtenirUrlDocumentPFD() : ObtenirNomCompletDocumentGEF();
                    // Stored only after resolution, so the key always matches the value in
                    // DernierNomFichierCharge.
                    NomFichierDocumentCourant = cleDocument;
                }
            }
            if (DocumentCourant == null)
            {
                // Reset so CanExecute turns false for both commands when nothing is selected.
                DernierNomFichierCharge = "";
            }
            return DernierNomFichierCharge;
        }

        private string ObtenirNomCompletDocumentGEF()
        {
            string nomCompletFichier = string.Empty;
            // Both the file name and the folder must be non-empty, otherwise the empty string is
            // returned; e.g. folder "C:\Docs" and name "a.pdf" give "C:\Docs\a.pdf".
            if (DocumentCourant != null && DocumentCourant.NomFichier.IsNotNullOrEmpty() && CurrentEntity.Chemin.IsNotNullOrEmpty())
            {
                nomCompletFichier = Path.Combine(CurrentEntity.Chemin, DocumentCourant.NomFichier);
            }
            return nomCompletFichier;
        }

        private string ObtenirUrlDocumentPFD()
        {
            string url = string.Empty;
            // Without a reference id no URL is requested and the document cannot be opened.
            if (DocumentCourant.ReferenceId.IsNotNullOrEmpty())
            {
                // Asks the platform connector for the document's URL, identified by its reference
                // and the installed licence's provider client id.
                var resultatExisteDocument = Progiciel.Data.Documents.PlatformConnector.DocumentPlatformConnectorFactory.Instance.GlobalConnectorInstance().GetUrl(DocumentCourant.ReferenceId,
                                                                                                                                                                ClientContext.Current.InstalledLicence.ProviderClientId);
                // A URL is taken only from a successful result carrying a value.
                if (CheckBusinessResult(resultatExisteDocument) && resultatExisteDocument.Value != null)
                {
                    url = resultatExisteDocument.Value.Url;
                }
                else if (!resultatExisteDocument.IsSuccess)
                {
                    if (resultatExisteDocument.Violations.Any(v => v.ErrorKind.Equals(Progiciel.Data.FrameworkBusinessErrorKinds.ClientDocumentPlatformRef.UnexpectedConnectionError)))
                    {
                         // A connection error yields a non-empty marker, so the detach
                         // command stays enabled even though no real URL exists.
                         url = "ErreurConnexionPFD"; 
                    }
                }
                
            }

            return url;
        }

        #endregion

        #region PropertyDeclarations

        /// <summary>
        /// Binds the open command to its static execute and CanExecute handlers; each receives the
        /// module instance as EntityView.
        /// </summary>
        public static readonly ViewCommandProperty<VisualisationDocumentModule> OuvrirDocumentCommandProperty
            = new ViewCommandProperty<VisualisationDocumentModule>("OuvrirDocumentCommand",
                                                   OuvrirDocumentCommandProperty_Execute,
                                                   OuvrirDocumentCommandProperty_CanExecute);

        #endregion

        #region Accessors

        /// <summary>
        /// Value kept in the view's property system through TitreFenetreProperty.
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
        /// Preferences of the default context's dossier, loaded once; if loading fails the field
        /// stays null and the next read tries again.
        /// </summary>
        private CO_PrefGenerale PreferencesGenerales
        {
            get
            {
                if (_preferencesGenerales == null)
                {
                    var resultPrefGenerales = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);
                    if (CheckBusinessResult(resultPrefGenerales))
                    {
                        _preferencesGenerales = resultPrefGenerales.Value;
                    }
                }
                return _preferencesGenerales;
            }
        }

        public bool EstOuvertureVisualiseuse { get; set; }

        public System.Windows.Visibility VisibiliteBoutonDetacher
        {
            get
            {
                // The detach button is shown only when the preferences enable online document
                // management.
                return DocumentRules.EstGestionDocumentEnLigne(PreferencesGenerales) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion        

        #region OuvrirDocumentCommand

        /// <summary>
        /// DependOn makes the command binding refresh when the selected document id changes.
        /// </summary>
        [DependOn("CurrentItem.IdDocumentSelectionne")]
        public ViewCommand OuvrirDocumentCommand
        {
            get
            {
                return GetValue(OuvrirDocumentCommandProperty);
            }
        }

        private static void OuvrirDocumentCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<VisualisationDocumentModule> e)
        {
            // Opening is enabled only when a real path or URL could be resolved.
            e.CanExecute = !string.IsNullOrEmpty(e.EntityView.CheminFichierComplet) && e.EntityView.CheminFichierComplet != "ErreurConnexionPFD";
        }

        /// <summary>
        /// Execution is delegated to the static helper with the module that raised the command.
        /// </summary>
        private static void OuvrirDocumentCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<VisualisationDocumentModule> e)
        {
            OuvrirDocument(e.EntityView);
        }

        /// <summary>
        /// Ouvre le document visualisé
        /// </summary>
        /// <param name="visualisationDocumentModule">visualisateur du document</param>
        private static void OuvrirDocument(VisualisationDocumentModule visualisationDocumentModule)
        {
            string cheminFichierDocument = visualisationDocumentModule.CheminFichierComplet;
            // Repeats the CanExecute test, so an execute call reaching this point with no usable
            // path or the connection-error marker does nothing.
            if (cheminFichierDocument.IsNotNullOrEmpty() && cheminFichierDocument != "ErreurConnexionPFD")
            {
                // Platform documents hold a URL and non-platform documents hold a file path, so
                // each kind is opened in its own way.
                if (visualisationDocumentModule.DocumentCourant.ModeStockage == EnumModeStockageFichier.PlateForme)
                {
                    // Shell execution lets the default browser handle the URL.
                    Process.Start(new ProcessStartInfo { FileName = cheminFichierDocument, UseShellExecute = true });
                }
                else
                {
                    // Opens the file with the application associated with it through the shell
                    // helper.
                    ShellHelper.OpenFileWithShell(cheminFichierDocument);
                }
            }
        }
        #endregion OuvrirDocumentCommand

        #region DetacherDocumentCommand

        /// <summary>
        /// Registered the same way as the open command, with its own execute and CanExecute
        /// handlers.
        /// </summary>
        public static readonly ViewCommandProperty<VisualisationDocumentModule> DetacherDocumentCommandProperty
            = new ViewCommandProperty<VisualisationDocumentModule>("DetacherDocumentCommand",
                                                   DetacherDocumentCommandProperty_Execute,
                                                   DetacherDocumentCommandProperty_CanExecute);

        /// <summary>
        /// Also refreshed when the selected document id changes, so its enabled state follows the
        /// new path.
        /// </summary>
        [DependOn("CurrentItem.IdDocumentSelectionne")]
        public ViewCommand DetacherDocumentCommand
        {
            get
            {
                return GetValue(DetacherDocumentCommandProperty);
            }
        }

        private static void DetacherDocumentCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<VisualisationDocumentModule> e)
        {
            // Only an empty path disables detaching: with CheminFichierComplet equal to
            // "ErreurConnexionPFD", open is disabled but detach stays enabled.
            e.CanExecute = !string.IsNullOrEmpty(e.EntityView.CheminFichierComplet);
        }

        private static void DetacherDocumentCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<VisualisationDocumentModule> e)
        {
            // Detaching acts on the module's current document.
            e.EntityView.DetacherDocumentCourant();
        }
        #endregion DetacherDocumentCommand

        /// <summary>
        /// Created once on first access and reused for every later call.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                    // Set to the enum default, so the manager is created with no explicit message
                    // type filter.
                    _notificationManager.TypesMessageAEcouter = default(LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification);
                }
                return _notificationManager;
            }
        }

        /// <summary>
        /// Handles the messages collected by the notification manager, creating the manager if this
        /// is its first use.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }
    }


}
