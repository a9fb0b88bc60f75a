/*
 * Lists connection-history entries filtered by a date range, dossier codes, modules and user first
 * and last name, and exports the same filter to a CSV file. The constructor hooks the manager's
 * load to ChargerDonnees, sends changes to the filter fields to notification handlers, and sets up
 * the dossier lookup for collaborative dossiers. ChargerDonneesInterne reads the history page by
 * page from IHistoriqueConnexionService, following NextKey until it is absent, and collects the
 * rows and errors in one BusinessResult before checking the total. The export command builds its
 * parameters from the same filter values and streams the service response into the file the user
 * picks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Administrations;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexion;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif
{
    /// <summary>
    /// Module for the <em>ConsultationHistoriqueConnexionForm</em> window.
    /// </summary>
    public class ConsultationHistoriqueConnexionModule : COListAvecFiltreModule<HistoriqueConnexion, HistoriqueConnexionView, FiltreHistoriqueConnexionUI, FiltreHistoriqueConnexionUIView>
    {
        #region Constructeur et Initialisation

        /// <summary> Constructeur</summary>
        public ConsultationHistoriqueConnexionModule()
        {
            // Every load run by the manager reloads the data through ChargerDonnees.
            this.Manager.LoadExecuted += Manager_LoadExecuted;
            // The dossier-code lookup gets its search parameters from
            // ConsultationHistoriqueConnexionModule_Initialize each time it is initialised.
            ChoixEntrepriseParCodeLookupModule.LookupEvents[FiltreHistoriqueConnexionUIView.ListeCodeDossierProperty].Initialize += ConsultationHistoriqueConnexionModule_Initialize;
            // The two date fields share the handler ValeurFiltreProperty_Changed. The dossier list
            // raises ItemsChanged with list-item arguments instead, so it needs its own handler.
            FiltreHistoriqueConnexionUIView.DateDebutProperty.Changed += this.ValeurFiltreProperty_Changed;
            FiltreHistoriqueConnexionUIView.DateFinProperty.Changed += this.ValeurFiltreProperty_Changed;
            FiltreHistoriqueConnexionUIView.ListeCodeDossierProperty.ItemsChanged += ListeCodeDossierProperty_ItemsChanged;
            // Caps user last-name and first-name input at 50 characters.
            FiltreHistoriqueConnexionUIView.NomUtilisateurProperty.MaxLength = 50;
            FiltreHistoriqueConnexionUIView.PrenomUtilisateurProperty.MaxLength = 50;
        }
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Runs LoadExecutedDefault(true) only after base initialisation has completed.
            Manager.LoadExecutedDefault(true);
        }

        /// <summary>
        /// Asks the lookup to list only dossiers linked to collaborative work, to show that filter,
        /// and to lock the reference and collaborative filters.
        /// </summary>
        void ConsultationHistoriqueConnexionModule_Initialize(object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            e.Params.UniquementDossierLieesAuCollaboratif = true;
            e.Params.AfficherFiltreDossierLieesAuCollaboratif = true;
            e.Params.VerrouillerFiltreEtalonEtCollaboratif = true;
        }
        #endregion

        #region Gestion des évènements

        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            ChargerDonnees();
        }
        /// <summary>
        /// Méthode appelée lors du changement d'item dans le filtre (Liste de codes dossier)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListeCodeDossierProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<string> e)
        {
            // Adding or removing a dossier code only flags the filter as being modified; it does
            // not reload the list.
            this.AfficherNotificationFiltreEnModification();
        }
        #endregion

        #region Attribut

        /// <summary> Taille de page (version streaming)</summary>
        const int taillePage = 5000;
        #endregion

        #region Propriete Public

        /// <summary>
        /// Indique si les filtres sont ouvert
        /// </summary>
        public bool EstFiltresOuvert
        {
            get { return this.GetValue( EstFiltresOuvertProperty); }
            set { this.SetValue( EstFiltresOuvertProperty, value); }
        }
        /// <summary>
        /// The default value is true, so the filter panel starts open.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationHistoriqueConnexionModule, bool> EstFiltresOuvertProperty = new ViewValueProperty<ConsultationHistoriqueConnexionModule, bool>("EstFiltresOuvert", true);


        /// <summary>
        /// Donne le nombre de connexions affichées (simplement formate en chaine de caractere)
        /// </summary>
        [DependOn("CurrentItems.Count")]
        public string NombreConnexionFiltre
        {
            // The resource string is a format pattern whose {0} receives CurrentItems.Count. It is
            // declared dependent on that count.
            get { return string.Format(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexionForm.NombreConnexionFiltre"), this.CurrentItems.Count); }

        }



        #endregion

        #region Implémentation des membres abstraits

        protected override TypeMessageNotification TypesMessageAEcouter
        {
            // This module listens to no notification message types.
            get { return TypeMessageNotification.None; }
        }

        #region Implémentation des méthodes

        /// <summary>
        /// Obtient le code de la fenetre liée a ce module
        /// </summary>
        /// <returns></returns>
        protected override string ObtenirCodeFenetre()
        {
            return CstVueCodeFenetre.ConsultationHistoriqueConnexion;
        }
        #endregion

        #endregion

        #region Chargement des donnees

        /// <summary>
        /// Charge les donnees de la fenetre
        /// </summary>
        protected override void ChargerDonneesInterne()
        {
            // Initialisation des variables de lecture de page
            int? cleTri = null;
            // The accumulator starts as a success holding an empty list. Every page result is
            // merged into it, so errors from any page are kept.
            BusinessResult<IList<HistoriqueConnexion>> arBrAccumulate = new BusinessResult<IList<HistoriqueConnexion>>()
            {
                Value = new List<HistoriqueConnexion>()
            };

            // Lecture en base de données page par page
            do
            {
                // The first call passes a null cleTri, and each later call passes the NextKey the
                // previous page returned. For 12,000 rows with taillePage 5000, three calls are
                // made with null, k1 and k2, and the third returns no NextKey.
                var arBr = ServiceProviderHelper<IHistoriqueConnexionService>.Instance.ChargerHistoriqueConnexionParPage(
                    this.Filtres.UpdatingEntity.DateDebut,
                    this.Filtres.UpdatingEntity.DateFin,
                    ClientContext.Current.DomainId,
                    this.Filtres.UpdatingEntity.ListeCodeDossier,
                    PompeListeModuleVersListeModuleId(this.Filtres.UpdatingEntity.ListeModule),
                    this.Filtres.UpdatingEntity.NomUtilisateur,
                    this.Filtres.UpdatingEntity.PrenomUtilisateur,
                    cleTri,
                    taillePage);
                // Merging happens before the break, so a failed page's errors reach
                // CheckBusinessResult below.
                arBrAccumulate.Merge(arBr);
                if (!arBr.IsSuccess)
                {
                    break;
                }
                // Mémorisation de la prochaine clé de tri
                cleTri = arBr.NextKey;
                // rajout des lignes en cumul
                if (arBrAccumulate.IsSuccess)
                {
                    arBrAccumulate.Value.AddRange(arBr.Value);
                }
            } while (cleTri.HasValue);
            if (arBrAccumulate.IsSuccess)
            {
                // The row total and page size go through VerifierNombreChargementHistorique, and
                // its result is merged in. If that check fails, the list is not loaded.
                arBrAccumulate.Merge(HistoriqueConnexionRules.VerifierNombreChargementHistorique(arBrAccumulate.Value.Count, taillePage));
            }
            //Vérification de la réussite du chargement
            if (CheckBusinessResult(arBrAccumulate))
            {
                // When the result succeeds, the collected rows are loaded into CurrentEntities. On
                // any error, the filter is marked as being modified instead.
                CurrentEntities.LoadFrom(arBrAccumulate.Value);
            }
            else
            {
                AfficherNotificationFiltreEnModification();
            }
        }
        #endregion

        #region Creer le filtre initial

        /// <summary>
        /// Creer le filtre initial
        /// </summary>
        /// <returns></returns>
        protected override FiltreHistoriqueConnexionUI CreerFiltreEntity()
        {
            // The default filter covers the last 15 days up to today; for example, on the 20th it
            // runs from the 5th to the 20th. ListeCodeDossier starts as an empty list rather than
            // null.
            return new FiltreHistoriqueConnexionUI()
            {
                DateDebut = DateTime.Today.AddDays(-15),
                DateFin = DateTime.Today,
                ListeCodeDossier = new List<string>()
                
            };
        }
        #endregion

        #region Propriété

        /// <summary>
        /// Commande d'exporation
        /// </summary>
        public ViewCommand ExporterHistoriqueCommand => this.GetValue(ExporterHistoriqueCommandProperty);
        /// <summary>
        /// Méthode permettant d'exporter l'historique des connexions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void ExporterHistoriqueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationHistoriqueConnexionModule> e)
        {
            // This handler is static and reaches the module through e.EntityView. It first asks
            // for the target path, which defaults to a .csv file and prompts before overwriting.
            var sfdFileName = new SaveFileDialog();
            sfdFileName.Filter = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexionForm.FichierCsv");
            sfdFileName.FilterIndex = 0;
            sfdFileName.RestoreDirectory = true;
            sfdFileName.OverwritePrompt = true;
            sfdFileName.AddExtension = true;
            sfdFileName.CheckPathExists = true;
            sfdFileName.DefaultExt = ".csv";
            sfdFileName.FileName = "Export_Historique_Connexion";
            if (sfdFileName.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var br = new BusinessResult();

                //Procedure de suppresion de fichier
                var file = new FileInfo(sfdFileName.FileName);
                // An existing file is deleted first. An IOException, such as the file being open
                // elsewhere, records an error and shows it, and the export is then skipped because
                // br has failed.
                if (file.Exists)
                {
                    try
                    {
                        file.Delete();
                    }
                    catch (IOException)
                    {
                        br.AddError(BusinessErrorKindsCompta.Common.IOFichierErreur, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexionForm.ErreurFichierOuvert"));
                        e.EntityView.CheckBusinessResult(br);
                    }
                }

                if (br.IsSuccess)
                {
                    // These parameters use the same filter values as ChargerDonneesInterne,
                    // including the module-id conversion, but without a paging key.
                    var parametresExportHistorique = new ParamExportHistoriqueStream()
                    {
                        DateDebut = e.EntityView.Filtres.UpdatingEntity.DateDebut,
                        DateFin = e.EntityView.Filtres.UpdatingEntity.DateFin,
                        DomaineId = ClientContext.Current.DomainId,
                        ListeCodeDossier = e.EntityView.Filtres.UpdatingEntity.ListeCodeDossier,
                        ListeModuleId = PompeListeModuleVersListeModuleId(e.EntityView.Filtres.UpdatingEntity.ListeModule),
                        NomUtilisateur = e.EntityView.Filtres.UpdatingEntity.NomUtilisateur,
                        PrenomUtilisateur = e.EntityView.Filtres.UpdatingEntity.PrenomUtilisateur
                    };

                    var code = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexionForm.Export");
                    // A wait dialog stays up during the download. The finally block stops it and
                    // releases the streaming service even if the call throws.
                    var wait = new Wait();
                    wait.Start(WaitDialogMode.Animate, WaitOptions.None, code);
                    wait.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexionForm.ExportEnCours");
                    var historiqueConnexionStreamingService = ServiceProviderHelper<IHistoriqueConnexionStreamingService>.Instance;
                    try
                    {
                        // Téléchargement et création du fichier
                        using (var streamResponse = ServiceProviderHelper<IHistoriqueConnexionStreamingService>.Instance.ObtenirFluxHistorique(parametresExportHistorique))
                        {
                            // The stream is written only when the response's BusinessResult
                            // succeeds. FileMode.Create creates the file or truncates an existing
                            // one.
                            if (streamResponse.Br.IsSuccess)
                            {
                                using (var fichier = new FileStream(sfdFileName.FileName, FileMode.Create))
                                    streamResponse.Stream.CopyTo(fichier);
                            }
                        }
                    }
                    finally
                    {
                        // Libération du service de streaming si nécessaire
                        ServiceStreamingHelper.LibererServiceStreaming(historiqueConnexionStreamingService);
                        wait.Stop();
                    }
                }

            }
        }

        /// <summary>
        /// Commande permettant déxporter l'historique
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationHistoriqueConnexionModule> ExporterHistoriqueCommandProperty = new ViewCommandProperty<ConsultationHistoriqueConnexionModule>("ExporterHistoriqueCommand", ExporterHistoriqueCommandProperty_Execute);

        #endregion

        #region Méthodes

        
        /// <summary>
        /// Méthode permettant de pomper la liste des modules en liste d'identifiants de modules
        /// </summary>
        /// <param name="listeModuleCollaboratif"></param>
        /// <returns></returns>
        static List<int> PompeListeModuleVersListeModuleId(List<TypeModuleCollaboratif> listeModuleCollaboratif)
        {
            var listeModuleId = new List<int>();
            if (listeModuleCollaboratif != null)
            {
                foreach (var module in listeModuleCollaboratif)
                {
                    // Each enum value is converted to its numeric value through EnumHelper.
                    listeModuleId.Add(EnumHelper.GetNumericValue<TypeModuleCollaboratif>(module));
                }
            }

            // When HasMoreOneElement holds and the list contains 0, one 0 is removed. For example,
            // with [0, 2, 5] the result is [2, 5], while [0] alone stays [0].
            if (listeModuleId.HasMoreOneElement() && listeModuleId.Contains(0))
            {
                listeModuleId.Remove(0);
            }

            return listeModuleId;
        }

        #endregion
    }
}
