using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using System.IO;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Fenêtre permettant d'importer un fichier dans un dossier
    /// </summary>
    public class EntreeDonneesParametreesModule : UIItemModule<UIEntreeDonneesParametrees, UIEntreeDonneesParametreesView>
    {
        #region Initializations
        /// <summary>
        /// Command bound to the file-picker action; the handler is static and reaches the module
        /// through the event args.
        /// </summary>
        public static readonly new ViewCommandProperty<EntreeDonneesParametreesModule> OuvrirSelectionFichierImportCommandProperty = new ViewCommandProperty<EntreeDonneesParametreesModule>("OuvrirSelectionFichierImportCommand", OuvrirSelectionFichierImportCommandProperty_Execute);

        static EntreeDonneesParametreesModule()
        {
        }

        public EntreeDonneesParametreesModule()
        {
            // Checked before anything else so that the module is never built outside a valid
            // application context.
            ApplicationParametreeUIContext.CheckContext();

            // Import runs on the save command: validation, preference update and import all happen
            // here, and e.Success tells the manager whether the save succeeded.
            Manager.SaveExecuted += Manager_SaveExecuted;            
        }
        #endregion

        #region Evenements
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult businessResult = new BusinessResult();

            //Vérification d'existance du fichier sélectionné
            if (!File.Exists(CurrentItem.NomFichierImport))
            {
                // Existence is checked first; the extension check runs only for a file that
                // exists, so at most one of the two errors is reported.
                businessResult.AddError(BusinessErrorKindsApplicationParametree.FichierNommeIntrouvable, BusinessErrorResApplicationParametree.ErreursCommunes.FichierNommeIntrouvable, CurrentItem.NomFichierImport);
            }

            //Vérification que l'extension du fichier sélectionné est .xge
            else if (!Path.GetExtension(CurrentItem.NomFichierImport).Equals(".XGE", StringComparison.OrdinalIgnoreCase))
            {
                // Comparison ignores case, so ".xge" and ".XGE" are both accepted.
                businessResult.AddError(BusinessErrorKindsApplicationParametree.FichierExtensionIncorrecte, BusinessErrorResApplicationParametree.ErreursCommunes.FichierExtensionIncorrecte, CurrentItem.NomFichierImport);
            }

            // Only a file that passed both checks updates the remembered directory and is
            // imported.
            if (CheckBusinessResult(businessResult))
            {
                // Only the folder is stored, with a trailing separator, so that the next session
                // opens the dialog in that folder.
                PreferencesAffichage.Default.EntreeDonneesParametrees.DernierRepertoireImport = GetDirectoryNameWithFinalSeparator(CurrentItem.NomFichierImport);
                PreferencesAffichage.Default.EntreeDonneesParametrees.Save();
                // Import errors are merged into the same result, so a failed import also makes the
                // save fail.
                businessResult.Merge(ImportFichier(CurrentItem.NomFichierImport));
            }
            e.Success = businessResult.IsSuccess;
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Surcharge de la méthode OnInitialized() de l'UIItemModule pour créer l'objet 'CurrentEntity'.
        /// </summary>
        public override void OnInitialized()
        {
            // The base initialization runs before the entity is created.
            base.OnInitialized();

            //Création de l'entité courante
            CurrentEntity = new UIEntreeDonneesParametrees() {
                NomFichierImport = PreferencesAffichage.Default.EntreeDonneesParametrees.DernierRepertoireImport ?? "C:\\"
            };
        }
        #endregion

        #region Properties
        public ViewCommand OuvrirSelectionFichierImportCommand
        {
            get { return GetValue(OuvrirSelectionFichierImportCommandProperty); }           
        }
        #endregion

        #region Execute View Command

        /// <summary>
        /// Permet de d'ouvrir une boite de dialogue pour la selection d'un fichier
        /// </summary>
        private static void OuvrirSelectionFichierImportCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<EntreeDonneesParametreesModule> e )
        {
            // The current field value serves as the dialog's starting path; nothing changes if the
            // user cancels.
            if (OpenFileDialogBox.Show(ApplicationResources.Instance.GetString("//ApplicationParametree.Exploiter.EntreeDonneesParametreesForm.SelectionFichier"), e.EntityView.UpdatingEntity.CurrentItem.NomFichierImport, ApplicationResources.Instance.GetString("//ApplicationParametree.Exploiter.EntreeDonneesParametreesForm.TypeFichier"), out string fichierSelectionne))                
            {
                if (File.Exists(fichierSelectionne))
                {
                    // The edit state is checked before the assignment so that the change is
                    // recorded as an edit of the current item.
                    e.EntityView.CurrentItem.CheckEditState();
                    e.EntityView.CurrentItem.NomFichierImport = fichierSelectionne;
                }
                else
                {
                    // A name that does not exist is reported as an error and the field keeps its
                    // previous value.
                    e.EntityView.CheckBusinessError(BusinessErrorKindsApplicationParametree.FichierNommeIntrouvable, BusinessErrorResApplicationParametree.ErreursCommunes.FichierNommeIntrouvable, fichierSelectionne);
                }
            }
        }
        #endregion

        #region Methodes privées

        /// <summary>
        /// Permet d'importer le fichier, preparer les données pour creer l'appel du service
        /// </summary>
        /// <param name="fichier"></param>
        private BusinessResult ImportFichier(String fichier)
        {
            BusinessResult businessResult = new BusinessResult();

            // The file is opened as a stream here and is disposed in the finally block below,
            // whether or not the call succeeds. An unset migration flag counts as false.
            ParametreImporterDonneesParametrees param = new ParametreImporterDonneesParametrees
            {
                InStream = StreamHelperBrameRio.FileToStream(fichier),
                EstModeMigration = CurrentItem.EstModeMigration ?? false,
                Fichier = fichier,
                DomaineId = ClientContext.Current.DomainId,
                Login = ClientContext.Current.AuthenticatedUser.Login,
                NomPoste = Environment.MachineName
            };

            BusinessResult<List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>> ret;
            // The wait status is turned on before the service call and is always turned off in the
            // finally block.
            Lanlavik.Wait.EnableWaitStatus();
            var echangeService = ServiceProviderHelper<IBramerioEchangeStreamingService>.Instance;
            try
            {
                // The response is disposed once it has been read into a result, so the reports are
                // already materialized when the stream closes.
                using (StreamResponse response = echangeService.ImporterDonneesParametrees(param))                    
                {
                    ret = response.ToBusinessResult<List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport>>();
                }
                businessResult.Merge(ret);
                if (businessResult.IsSuccess)
                {
                    // Cached parameter data is cleared only after a successful import, so later
                    // reads see the imported values.
                    CacheApplicationParametreeHelper.ClearAllCache(this);
                }
            }
            finally
            {
                Lanlavik.Wait.DisableWaitStatus();
                // The streaming service is released even when the call throws.
                ServiceStreamingHelper.LibererServiceStreaming(echangeService);
                param.InStream.Dispose();
            }
            
            // Each later step runs only if every earlier one succeeded: show the reports, resolve
            // the folder directory, then delete or move the file.
            if (businessResult.IsSuccess)
            {
                businessResult.Merge(AfficherListeRapportTraitement(ret.Value));
                if (businessResult.IsSuccess)
                {
                    var dossier = ServiceProviderHelper<IDossierService>.Instance.ObtenirRepertoireDossierParId(ApplicationParametreeUIContext.DefaultContext.DossierId, ApplicationParametreeUIContext.DefaultContext.DomaineId);
                    businessResult.Merge(dossier);
                    if (businessResult.IsSuccess)
                    {
                        // Whether the source file is deleted or moved into the folder directory
                        // depends on the returned reports.
                        BramerioEchangeRules.SupprimerOuDeplacerFichierSelonListeRapportTraitement(fichier, ret.Value, ApplicationHelper.ObtenirRepertoireDossier(dossier.Value));
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Permet d'afficher le rapport de traitement 
        /// </summary>
        /// <param name="listeRapports"></param>
        /// <returns></returns>
        private BusinessResult AfficherListeRapportTraitement(List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> listeRapports)
        {
            BusinessResult businessResult = new BusinessResult();

            // A null or empty report list shows nothing and counts as success.
            if (!listeRapports.IsNullOrEmpty())
            {
                // Comments are loaded before the report window opens so that it shows complete
                // reports.
                businessResult.Merge(AlimenterCommentaireListeRapportTraitement(listeRapports));
                if (businessResult.IsSuccess)
                {
                    UIFormProxy<ListeRapportTraitementFormProxy>.Instance.AfficherListeRapports(ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageBramerioEchange.FenetreRapportTitre"), listeRapports);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Permet de recuperer le commentaire de chaque rapport de la liste
        /// </summary>
        /// <param name="listeRapports"></param>
        /// <returns></returns>
        private BusinessResult AlimenterCommentaireListeRapportTraitement(List<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> listeRapports)
        {
            BusinessResult businessResult = new BusinessResult();

            IRapportStreamingService service = ServiceProviderHelper<IRapportStreamingService>.Instance;
            try
            {
                foreach (var rapport in listeRapports)
                {
                    // One service call is made per report, and each response is disposed within
                    // its iteration.
                    using (StreamResponse response = service.ObtenirCommentaireRapport(new ParametreObtenirLigneRapport
                    {
                        DomaineId = rapport.DomainId.GetValueOrDefault(),
                        ReportId = rapport.Id
                    }))
                    {
                        BusinessResult<char[]> value = response.ToBusinessResult<char[]>();
                        businessResult.Merge(value);
                        if (!businessResult.IsSuccess)
                        {
                            // The first failure stops the loop; the remaining reports keep no
                            // comment and the window is not shown.
                            break;
                        }
                        rapport.Comment = value.Value;
                    }
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }            

            return businessResult;
        }

        /// <summary>
        /// Ajout d'un separateur de chemin a la fin
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static String GetDirectoryNameWithFinalSeparator(string path)
        {
            // Path.GetDirectoryName returns null for a root or null path; then no separator is
            // added and null is stored.
            string result = Path.GetDirectoryName(path);
            if (!String.IsNullOrEmpty(result))
            {
                // Example: "C:\\Data\\f.xge" gives "C:\\Data\\", while "D:\\f.xge" gives "D:\\"
                // unchanged because it already ends with the separator.
                result += result.EndsWith(Path.DirectorySeparatorChar.ToString()) ? String.Empty : Path.DirectorySeparatorChar.ToString();
            }

            return result;
        }
        #endregion

    }
}
