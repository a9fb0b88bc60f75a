namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using System.ServiceModel;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.ServiceModel;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

    using SD = System.ServiceModel.Description;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieImportManuelReleveBancaire;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import;
    using System.IO;
    using System;
    using Entities;
    using Lanlavik.Reporting.Data;
    using System.Collections.Generic;
    using Lanlavik.Reporting.Rendering;
    using Lanlavik.Compta.Common;
    using Lanlavik.Progiciel.Treatment;
    using Lanlavik.Progiciel.Data.Treatment;
    using System.Windows.Documents;
    using System.Diagnostics;
    using System.Globalization;

    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Progiciel.Windows.Controls.Treatment;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Lookups.Internal;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;

    /// <summary>
    /// Saisie de l'import manuel d'un relevé bancaire
    /// </summary>
    public partial class SaisieImportManuelReleveBancaireForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieImportManuelReleveBancaireModule>();
        }

        /// <summary>
        /// Module associé à la vue.
        /// </summary>
        public SaisieImportManuelReleveBancaireModule Module
        {
            get
            {
                return (SaisieImportManuelReleveBancaireModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public SaisieImportManuelReleveBancaireForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
        }
    }

    /// <summary>
    /// Module associé à la vue.
    /// </summary>
    public class SaisieImportManuelReleveBancaireModule : UIItemModule<ImportManuelReleveBancaireUI, ImportManuelReleveBancaireUIView>
    {
        #region OuvrirCommand

        public static readonly ViewCommandProperty<SaisieImportManuelReleveBancaireModule> OuvrirCommandProperty =
         new ViewCommandProperty<SaisieImportManuelReleveBancaireModule>("OuvrirCommand", OuvrirCommandProperty_Execute);

        /// <summary>
        /// Commande OuvrirCommand
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand OuvrirCommand
        {
            get { return GetValue(OuvrirCommandProperty); }
        }

        /// <summary>
        /// Methode OuvrirCommand execute
        /// </summary>
        private static void OuvrirCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieImportManuelReleveBancaireModule> e)
        {
            // Settings are saved only when a file is picked, so cancelling the dialog keeps the
            // last imported path.
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();

            // With no file chosen yet the dialog opens at the root of C:. Otherwise the initial
            // directory is left to the dialog.
            if (string.IsNullOrEmpty(e.EntityView.CurrentItem.Fichier))
            {
                fileDialog.InitialDirectory = "c:\\";
            }
            fileDialog.Filter = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieImportManuelReleveBancaireForm.Extensions", CultureInfo.CurrentUICulture);

            fileDialog.FilterIndex = 1;
            fileDialog.RestoreDirectory = true;

            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // BeginEdit comes before Fichier is assigned so the change runs inside an edit.
                // Setting Fichier raises FichierProperty_Changed, which detects the format again.
                e.EntityView.CurrentItem.BeginEdit();
                ParametresEcritures.Default.DernierFichierReleveBancaireImporte = fileDialog.FileName;
                ParametresEcritures.Default.Save();
                e.EntityView.CurrentItem.Fichier = fileDialog.FileName;
            }

        }
        #endregion //OuvrirCommand

        /// <summary>
        /// Determine le format a partir d'un fichier.
        /// </summary>
        /// <param name="nomFichier">Nom du fichier</param>
        /// <returns></returns>
        private static Nullable<TypeFormatReleveBancaire> DetermineFormat(string nomFichier)
        {
            // Any failure to open or read the file gives null, and callers then fall back to the
            // default format.
            try
            {
                using (StreamReader stream = new StreamReader(File.OpenRead(nomFichier)))
                {
                    // Formats are tried in enum order and the first interpreter that claims the
                    // stream wins, so the order of the enum values decides between formats that
                    // overlap. All interpreters share one reader; EstDuFormat rewinds it before and
                    // after its test, so every interpreter reads from the start of the file.
                    foreach (TypeFormatReleveBancaire format in Enum.GetValues(typeof(TypeFormatReleveBancaire)))
                    {
                        try
                        {
                            var interpreteur = InterpreteurReleveBancaireFactory.DonnerInterpreteur(format);
                            if (interpreteur.EstDuFormat(stream))
                            {
                                return format;
                            }
                        }
                        catch (NotSupportedException) { }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Used when detection returns null, so the format field always holds a value.
        /// </summary>
        static TypeFormatReleveBancaire _formatParDefaut = TypeFormatReleveBancaire.AfbInge;

        /// <summary>
        /// Static handlers are attached once per type, not once per module instance.
        /// </summary>
        static SaisieImportManuelReleveBancaireModule()
        {
            ImportManuelReleveBancaireUIView.ImportManuelReleveBancaireUIViewInstance.SetDefaultValues += ImportManuelReleveBancaireUIViewInstance_SetDefaultValues;
            ImportManuelReleveBancaireUIView.FichierProperty.Changed += FichierProperty_Changed;
        }

        public override void OnInitialized()
        {
            base.OnInitialized();

            // This subscribes on every initialisation, so each new module adds another handler to
            // the shared lookup event.
            TypeFormatReleveBancaireLookupModule.LookupEvents[ImportManuelReleveBancaireUIView.FormatReleveBancaireProperty].Initialize += LookupTypeFormatInitialize;
        }

        /// <summary>
        /// Changement du fichier sélectionné.
        /// </summary>
        private static void FichierProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ImportManuelReleveBancaireUI, ImportManuelReleveBancaireUIView, string> e)
        {
            var view = e.EntityView;

            Nullable<TypeFormatReleveBancaire> format = DetermineFormat(e.CurrentValue);
            view.FormatReleveBancaire = format != null ? (TypeFormatReleveBancaire)format : _formatParDefaut;
        }

        /// <summary>
        /// Lorsque le lookup du format est affiché
        /// </summary>
        private static void LookupTypeFormatInitialize(object sender, InitializeLookupModuleEventArgs<TypeFormatReleveBancaireParams> e)
        {
            // These two formats are left out of the lookup list but can still be chosen by
            // automatic detection.
            e.Params.FormatsNonAffiches.Add(TypeFormatReleveBancaire.AfbGaming);
            e.Params.FormatsNonAffiches.Add(TypeFormatReleveBancaire.AfbLcl);
        }

        /// <summary>
        /// Définit les valeurs par défaut de la nouvelle opération.
        /// </summary>
        private static void ImportManuelReleveBancaireUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ImportManuelReleveBancaireUI, ImportManuelReleveBancaireUIView> e)
        {
            // Prefills the last imported file and its detected format, and marks the new entity as
            // recordable so it can be saved straight away.
            if(!string.IsNullOrEmpty(ParametresEcritures.Default.DernierFichierReleveBancaireImporte))
            {
                e.NewEntity.Fichier = ParametresEcritures.Default.DernierFichierReleveBancaireImporte;
                
                Nullable<TypeFormatReleveBancaire> format = DetermineFormat(e.NewEntity.Fichier);
                e.NewEntity.FormatReleveBancaire = format != null ? (TypeFormatReleveBancaire)format : _formatParDefaut;

                e.IsRecordable = true;
            }
        }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public SaisieImportManuelReleveBancaireModule()
        {
            // The module starts with one new item, which triggers SetDefaultValues.
            this.Manager.Add();
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_SaveExecuted);
        }

        /// <summary>
        /// Quand Sauvegarder est cliqué.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (this.CurrentItem is null)
            {
                return;
            }

            MoteurImportReleveBancaire moteur = new MoteurImportReleveBancaire();

            // traçage du temps de traitement de l'import du relevé bancaire
            System.Diagnostics.Stopwatch chronoDureeImportReleveBancaire = new System.Diagnostics.Stopwatch();
            chronoDureeImportReleveBancaire.Start();
            Lanlavik.Diagnostics.Tracing.TraceEventParameters paramEventImport = new Lanlavik.Diagnostics.Tracing.TraceEventParameters();

            try
            {
                // The report is saved even when the import fails, so its errors are stored. The
                // two results are merged so the file is deleted only if both steps succeed.
                BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaire>> brBaseDeDonnees = ImporterReleveBancaire(moteur, e, paramEventImport);

                BusinessResult brRapport = EnregistrerDuRapportDeTraitement(moteur);

                brBaseDeDonnees.Merge(brRapport);

                if (brBaseDeDonnees.IsSuccess)
                {
                    SupprimerFichierReleveBancaire(moteur);
                }
            }
            finally
            {
                // On arrête le chrono s'il ne l'a pas déjà été !
                if (chronoDureeImportReleveBancaire.IsRunning)
                {
                    chronoDureeImportReleveBancaire.Stop();

                    // Envoi de la durée dans Application Insights
                    EnvoyerMonitoringAzure(chronoDureeImportReleveBancaire, paramEventImport);
                }

                AffichageRapport(moteur);
            }
        }

        /// <summary>
        /// Importe le relevé bancaire
        /// </summary>
        private BusinessResult<List<ReleveBancaire>> ImporterReleveBancaire(MoteurImportReleveBancaire moteur, ExecutedEventArgs e, Lanlavik.Diagnostics.Tracing.TraceEventParameters paramEventImport)
        {
            FournisseurImportReleveBancaire fournisseur = new FournisseurImportReleveBancaire();
            BusinessResult<List<ReleveBancaire>> brBaseDeDonnees = new BusinessResult<List<ReleveBancaire>>();

            // The file is read with the encoding of the chosen format; a mismatch would garble the
            // text.
            using (StreamReader stream = new StreamReader(this.CurrentItem.Fichier, DefinirImportManuelReleveBancaireRules.ObtenirEncodageFormatReleveBancaire(this.CurrentItem.FormatReleveBancaire)))
            {
                // The wait status is shown only once the file has opened, so a missing file throws
                // before it appears.
                Lanlavik.Wait.ShowWaitStatus();

                // Enregistrement du relevé bancaire
                brBaseDeDonnees.MergeAll(moteur.ImporterReleveBancaire(
                    stream,
                    fournisseur,
                    this.CurrentItem.FormatReleveBancaire,
                    EntreeComptaUIContext.DefaultContext.DossierId,
                    Path.GetFileName(this.CurrentItem.Fichier), true,
                    ModuleAppelant.SaisiePiece, paramEventImport));

                // Statements are saved to the database only if parsing succeeded. On failure
                // e.Success = false marks the save as failed.
                if(brBaseDeDonnees.IsSuccess)
                {
                    brBaseDeDonnees.Merge(ReleveBancaireServiceManager.AjouterListeReleveBancaire(brBaseDeDonnees.Value));
                }
                else
                {
                    e.Success = false;
                }
            }

            return brBaseDeDonnees;
        }

        /// <summary>
        /// The engine's report is wrapped in a one-item list because the service saves reports in
        /// batches.
        /// </summary>
        private BusinessResult EnregistrerDuRapportDeTraitement(MoteurImportReleveBancaire moteur)
        {
            BusinessResult br = new BusinessResult();

            // Mettre le rapport de traitement en version stockée
            TreatmentReportParameters param = new TreatmentReportParameters();
            param.TreatmentReports = new List<TreatmentReport>();
            param.TreatmentReports.Add(moteur.Rapport);

            // Récupération du résultat de la synthèse
            using (var response = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(param))
            {
                br.Merge(response.Br);
            }
            return br;
        }

        /// <summary>
        /// Supprimer le fichier de relevé bancaire
        /// </summary>
        private void SupprimerFichierReleveBancaire(MoteurImportReleveBancaire moteur)
        {
            // Holds the current report comment, if there is one, so a deletion error is added to
            // it rather than replacing it.
            string commentaireRapport = string.Empty;
            if (!moteur.Rapport.Comment.IsNullOrEmpty())
            {
                commentaireRapport = RapportTraitementHelper.DonnerCommentaireRapport(moteur.Rapport);
            }

            try
            {
                //Sauf pour le format OFX (indépendant de compte), on supprime automatiquement le fichier une fois chargé.
                if (!string.Equals(Path.GetExtension(CurrentItem.Fichier), ".ofx", StringComparison.CurrentCultureIgnoreCase))
                {
                    File.Delete(CurrentItem.Fichier);
                }
            }
            catch (IOException exception)
            {
                //Le fichier ne peut pas être supprimé, on met à jour le rapport.
                moteur.Rapport.Comment = AjouterExceptionAuRapport(commentaireRapport, exception).ToCharArray();
            }
            catch (UnauthorizedAccessException exception)
            {
                //Le fichier ne peut pas être supprimé car on n'y a pas le droit.
                moteur.Rapport.Comment = AjouterExceptionAuRapport(commentaireRapport, exception).ToCharArray();
            }
        }

        /// <summary>
        /// Affiche le rapport établi lors du traitement
        /// </summary>
        public void AffichageRapport(MoteurImportReleveBancaire moteur)
        {
            TreatmentDetailParameters parameters = new TreatmentDetailParameters()
            {
                TreatmentReport = moteur.Rapport
            };

            TreatmentDetailForm.ShowDialog(parameters);
        }

        /// <summary>
        /// Monitoring Azure - envoie la durée de l'import du releveBancaire
        /// </summary>
        private static void EnvoyerMonitoringAzure(Stopwatch chronoDureeImportReleveBancaire, Lanlavik.Diagnostics.Tracing.TraceEventParameters paramEventImport)
        {
            // On calcule la durée de l'import
            Double dureeImportReleveBancaire = chronoDureeImportReleveBancaire.Elapsed.TotalSeconds;

            // Invariant culture keeps the decimal point fixed, for example "12.5", whatever the
            // user's locale.
            string strDureeImport = dureeImportReleveBancaire
                .ToString(CultureInfo.InvariantCulture);

            paramEventImport.SetProperty(
                ApplicationResources.Instance.GetString("Common.Performances.Performance.DureeImportRelevesBancaires"),
                strDureeImport);

            // On envoit la durée dans Application Insights
            Lanlavik.Diagnostics.Trace.TrackEvent(
                    ApplicationResources.Instance.GetString("Common.Performances.Performance.MonitoringImportReleveBancaire"),
                    paramEventImport);

            // Pour avoir le nb d'écritures il faut récupérer la propriétés NbOperation de paramEventImport
            string nbOperationsStr = paramEventImport.GetPropertyValue(
                ApplicationResources.Instance.GetString("Common.Performances.Performance.NbOperation"));

            // The operation count is read back from the properties the import filled in. If it is
            // missing or zero, no per-operation metric is sent, which also avoids dividing by
            // zero.
            if (nbOperationsStr.IsNotNullOrEmpty())
            {
                // int.Parse throws on text that is not an integer.
                int nbOperationsInt = int.Parse(nbOperationsStr, CultureInfo.InvariantCulture);

                if (nbOperationsInt > 0)
                {
                    // On envoit la métrique durée par écritures dans Application Insights
                    // On utilse le même nom que pour la durée du batch
                    Double dureeParEcritures = dureeImportReleveBancaire / nbOperationsInt;

                    // On trace la métrique
                    Lanlavik.Diagnostics.Trace.TrackMetric(ApplicationResources.Instance.GetString("Common.Performances.Performance.MonitoringImportReleveBancaire"),
                        dureeParEcritures, null);
                }
            }
        }

        /// <summary>
        /// Ajouter de l'exception au rapport
        /// </summary>
        private static string AjouterExceptionAuRapport(string comment, SystemException exception)
        {
            // The localized message goes straight before exception.Message with no separator, so
            // any spacing must come from the resource text.
            comment = comment +
                        Environment.NewLine +
                        ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.FichierNonSupprime", CultureInfo.CurrentUICulture) +
                        exception.Message;

            return comment;
        }
    }
}
