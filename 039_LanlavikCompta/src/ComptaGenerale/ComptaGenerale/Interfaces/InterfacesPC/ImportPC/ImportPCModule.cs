/*
 * Imports a CSV file chosen by the user into the current accounting folder, as a single-step
 * dialog whose OK button runs the import. When the module is initialised it creates the item; the
 * view's default-value handler fills in the folder, the financial year and a start directory.
 * Validation checks the file path. The save handler then runs these steps in order: copy the file
 * into two fresh working directories, build the definition and CSV-to-SQL context, run the client
 * pilot under a progress notifier and treatment report, remember the directory, reload caches,
 * delete the working directories, and finally show the report if it has a comment. The four
 * private properties are set during the import and read afterwards by the cleanup and report
 * steps.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Reporting;
using Lanlavik.Reporting.Data;
using Lanlavik.Reporting.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPC
{
  /// <summary>
  /// Holds per-run state in its private properties, so one module instance drives one import dialog
  /// and can run the import several times.
  /// </summary>
  public class ImportPCModule : UIItemModule<ImportPCUI, ImportPC.ImportPCUIView>
  {
    /// <summary>ctor</summary>
    public ImportPCModule()
    {
      // The validation handler is attached to the view's static instance descriptor, while the
      // save handler on this module's manager is what launches the import.
      ImportPC.ImportPCUIView.ImportPCUIViewInstance.Validating += ImportPCUIViewInstance_Validating;
      Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
    }

    #region Private members

    /// <summary>Répertoire de travail de l'assistant</summary>
    private DirectoryInfo RepertoireTravailAssistant { get; set; }

    /// <summary>Répertoire de travail de la brique qui exécute réellement le transfert</summary>
    private DirectoryInfo RepertoireTravailBrique { get; set; }

    /// <summary>Progression de l'échange</summary>
    private ProgressionEchange Notifieur { get; set; }

    /// <summary>Identifiant du rapport de traitement</summary>
    private Guid IdentifiantRapport { get; set; }

    #endregion

    #region Event handlers
    /// <summary>
    /// Bouton ok pressé
    /// </summary>
    /// <param name="sender">Expéditeur</param>
    /// <param name="e">Arguments</param>
    private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
    {
      // The finally block ensures the working directories are deleted even if the import, the
      // settings save or the cache reload throws; the exception still propagates, so the report
      // display below is skipped in that case.
      try
      {
        //On lance l'import du journal PC
        ExecuterImportPC();
        //Mémorisation du chemin du fichier
        ParametresInterfacesPC.Default.DernierCheminUtilise = Path.GetDirectoryName(CurrentItem.NomCompletFichier);
        // The saved directory becomes the default NomCompletFichier of the next new item, provided
        // that directory still exists then.
        ParametresInterfacesPC.Default.Save();

        //on recharge les caches pour supprimer les enregistrements a expirer, updater ceux modifier
        // et ajouter ceux potentiellement ajoutés
        Lanlavik.Data.CacheHelper.ClearAllCache();
        // Caches are cleared first so that the preloader fetches the records created or changed by
        // the import rather than stale copies.
        Compta.PrechargeurCaches.Instance.Lancer(this, true);
      }
      finally
      {
        //Quelque soit le résultat, on supprime les fichiers temporaires créés
        SuppressionDesRepertoiresDeTravail();
      }

      //Le Rapport de Traitement est affiché uniquement si ce dernier comporte un commentaire
      TreatmentReport tr = new TreatmentReport()
      {
        DomainId = Windows.UIContextBase<Compta.Common.EntreeComptaUIContext>.GetContext(this).IdDomaine,
        TreatmentType = new TreatmentType(),
        Id = this.IdentifiantRapport
      };
      // The type and the Id select the report that the pilot wrote under IdentifiantRapport during
      // ExecuterImportPC.
      tr.TreatmentType.Id = (short)Data.EnumHelper.GetNumericValue(Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.InterfacesPC);
      TreatmentReportParameters trParams = new TreatmentReportParameters()
      {
        TreatmentReports = new List<TreatmentReport>()
      };
      trParams.TreatmentReports.Add(tr);
      using (var s = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(trParams))
      {
        // The response is deserialised from the returned stream before s.Br is checked.
        var serializer = new DataContractSerializer(typeof(TreatmentReportResponse));
        TreatmentReportResponse resp = (TreatmentReportResponse)serializer.ReadObject(s.Stream);

        // Only the first returned report is considered, and the dialog opens only when its comment
        // is non-empty; a report with an empty comment shows nothing.
        if (s.Br.IsSuccess && !(resp.TreatmentReports.IsNullOrEmpty()))
        {
          var rap = resp.TreatmentReports[0];
          if (!rap.Comment.IsNullOrEmpty())
          {
            TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters() { TreatmentReport = rap });
          }
        }
      }
    }

    /// <summary>
    /// Arrêt du pilote par le stoppeur, on annule dont la fenetre de progression
    /// </summary>
    /// <param name="sender">Expéditeur</param>
    /// <param name="e">Arguments</param>
    private void PiloteClient_ExecutionTerminee(object sender, EventArgs e)
    {
      // Cancels the progress display opened by ExecuterImportPC once the pilot signals that it has
      // finished or been stopped.
      Notifieur.AnnulerProgression();
    }

    /// <summary>
    /// Validation du fichier
    /// Les règles de validation ne doivent pas être placées dans la RulesClasse => lors de l'exécution du client, on ne passe pas dans les RulesCalsses
    /// </summary>
    /// <param name="sender">Expéditeur</param>
    /// <param name="e">Arguments</param>
    private void ImportPCUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ImportPCUI, ImportPC.ImportPCUIView> e)
    {
      BusinessResult br = new BusinessResult();
      string fichier = e.EntityView.NomCompletFichier;
      // The comparison ignores case, so "plan.CSV" passes, while "plan.csv.bak" or an empty path
      // fails with FichierObligatoire.
      const string EXTENSIONPCIMPORT = ".csv";
      //Le fichier doit porter l'extension .csv
      if (string.IsNullOrWhiteSpace(fichier) || !(fichier.EndsWith(EXTENSIONPCIMPORT, StringComparison.OrdinalIgnoreCase)))
      {
        br.AddError(BusinessErrorKindsCompta.Common.ImportsFichierIncorrect, "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.FichierObligatoire");
      }
      //Le fichier doit exister et on doit pouvoir y accéder
      if (br.IsSuccess)
      {
        FileInfo fichierSelectionne = null;
        try
        {
          // The FileInfo constructor throws on a malformed or forbidden path; each exception type
          // below maps to either an access error or an invalid-name error carrying the exception
          // message.
          fichierSelectionne = new FileInfo(fichier);
        }
        catch (System.Security.SecurityException se)
        {
          br.AddError(BusinessErrorKindsCompta.Common.ImportsFichierIncorrect, "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.AccesFichier", se.Message);
        }
        catch (UnauthorizedAccessException uae)
        {
          br.AddError(BusinessErrorKindsCompta.Common.ImportsFichierIncorrect, "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.AccesFichier", uae.Message);
        }
        catch (System.ArgumentException ae)
        {
          br.AddError(BusinessErrorKindsCompta.Common.ImportsFichierIncorrect, "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.NomFichierInvalide", ae.Message);
        }
        catch (NotSupportedException nse)
        {
          br.AddError(BusinessErrorKindsCompta.Common.ImportsFichierIncorrect, "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.NomFichierInvalide", nse.Message);
        }
        // fichierSelectionne cannot be null here, because IsSuccess means the constructor did not
        // throw.
        if(br.IsSuccess && (!fichierSelectionne.Exists))
        {
          // Only the bare name is passed to the message; for example, "C:\Data\plan.csv" becomes
          // "plan".
          br.AddError(BusinessErrorKindsCompta.Common.ImportsFichierIncorrect, "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCErrors.FichierInexistant", Path.GetFileNameWithoutExtension(fichier));
        }
      }

      // Hands the collected errors, or an empty successful result, to the view.
      e.EntityView.CheckBusinessResult(br);
    }
    #endregion

    #region Commandes
    /// <summary>
    /// Sélection du fichier à importer
    /// </summary>
    public ViewCommand SelectionnerRepertoireCommand
    {
      get { return GetValue(SelectionnerRepertoireCommandProperty); }
    }

    /// <summary>Sélection du fichier à importer</summary>
    public static readonly ViewCommandProperty<ImportPCModule> SelectionnerRepertoireCommandProperty = new ViewCommandProperty<ImportPCModule>("SelectionnerRepertoireCommand", SelectionnerRepertoireCommandProperty_Execute);

    /// <summary>
    /// Sélection du Fichier à Importer
    /// </summary>
    /// <param name="sender">Expéditeur</param>
    /// <param name="e">Arguments</param>
    private static void SelectionnerRepertoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ImportPCModule> e)
    {
      // Without a current item the command does nothing.
      if (e.EntityView.CurrentItem != null)
      {
        // InitialDirectory receives NomCompletFichier, which is a directory by default (the last
        // used one or C:\) and a full file path after a previous selection.
        OpenFileDialog openFileDialog = new OpenFileDialog()
        {
          InitialDirectory = e.EntityView.CurrentItem.NomCompletFichier,
          Filter = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCForm.ExtensionCSV", System.Globalization.CultureInfo.CurrentUICulture),
          CheckFileExists = true,
          RestoreDirectory = true,
          CheckPathExists = true
        };
        if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          // The full path is stored; cancelling the dialog leaves the previous value unchanged.
          e.EntityView.CurrentItem.NomCompletFichier = openFileDialog.FileName;
        }
      }
    }
    /// <summary>
    /// Lors de l'initialisation du module
    /// </summary>
    public override void OnInitialized()
    {
      // Manager.Add creates the single item this dialog edits, so CurrentItem exists for the
      // commands and for the save.
      base.OnInitialized();
      //on initialise le nouvel objet
      Manager.Add();
    }
    #endregion

    /// <summary>
    /// Suppression des répertoires de travail si besoin
    /// </summary>
    private void SuppressionDesRepertoiresDeTravail()
    {
      // Delete(true) removes each directory recursively; the null checks cover an import that
      // never created the directories.
      if (RepertoireTravailAssistant != null && Directory.Exists(RepertoireTravailAssistant.FullName))
      {
        RepertoireTravailAssistant.Delete(true);
      }
      if (RepertoireTravailBrique != null && Directory.Exists(RepertoireTravailBrique.FullName))
      {
        RepertoireTravailBrique.Delete(true);
      }
    }

    /// <summary>
    /// Exécution de l'import
    /// </summary>
    private void ExecuterImportPC()
    {
      // Without a current item nothing is created, and the cleanup then finds both directories
      // null.
      if (CurrentItem != null)
      {
        // Each run passes a new Guid for each directory, so consecutive imports do not share
        // working files.
        RepertoireTravailAssistant = EchangePrestUIRulesBase.CreerRepertoireTravailAssistant(Guid.NewGuid());
        RepertoireTravailBrique = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());
        // The source file is copied under the fixed name CstInterfacesPC.FICHIERCSV; it is only
        // copied if it exists and ends in .csv, as validation already required.
        CreerFichierDeTravail(RepertoireTravailAssistant, CurrentItem.NomCompletFichier);
        TransfererFichierDansRepertoireBrique();
        var defPlaced = InitialiserDefinition();
        // The file source reads from the pilot's working directory, so the copy into it must
        // happen before the pilot executes.
        ContexteFichierFormatCSVVersSQLInterfacesPC contexteFichierFormatCSVVersSQL = new ContexteFichierFormatCSVVersSQLInterfacesPC(new FournisseurSupportFichierDonneesInterfacesPC(new Version(), RepertoireTravailBrique), new FournisseurSupportSQLDonneesInterfacesPC(new Version()));
        contexteFichierFormatCSVVersSQL.Definition = defPlaced;

        // A new notifier is created on every run; the completion handler cancels this current
        // instance.
        Notifieur = new ProgressionEchange(Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.InterfacesPC, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InterfacesPCRapportTraitement.TitreImportPC", System.Globalization.CultureInfo.CurrentUICulture), ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InterfacesPCRapportTraitement.TraitementComptes", System.Globalization.CultureInfo.CurrentUICulture), ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InterfacesPCRapportTraitement.TraitementEnCours", System.Globalization.CultureInfo.CurrentUICulture));
        // Once generated, the identifier is kept for later runs of this module instance, because
        // nothing shown resets it.
        if(IdentifiantRapport.IsNullOrEmpty())
        {
          IdentifiantRapport = Guid.NewGuid();
        }
        ReceptionClientPiloteFormatCSVInterfacesPC piloteClient = new ReceptionClientPiloteFormatCSVInterfacesPC(contexteFichierFormatCSVVersSQL, Notifieur, IdentifiantRapport);
        // The same identifier links the notifier, the pilot and the report lookup in the save
        // handler.
        Notifieur.LinkedId = IdentifiantRapport;

        // The pilot only runs if the report could be initialised; otherwise the method returns and
        // the save handler still looks up the report.
        if (CheckBusinessResult(Notifieur.InitialiserRapport(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InterfacesPCRapportTraitement.TitreImportPC", System.Globalization.CultureInfo.CurrentUICulture))))
        {
          // The handler is subscribed before Execute so that the completion signal cannot be
          // missed.
          piloteClient.ExecutionTerminee += PiloteClient_ExecutionTerminee;
          piloteClient.Execute();

          // The progress window opens after Execute is called; the completion handler is what
          // cancels it.
          Notifieur.LancerFenetreProgression();

          // The end-of-import message receives the current time in the "G" (general date and long
          // time) format of the current culture.
          string finTraitementEchange = ApplicationResources.Instance.GetStringByLanguage(System.Globalization.CultureInfo.CurrentUICulture
               , new string[] { "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InterfacesPCRapportTraitement.FinImport" }
               , new object[] { DateTime.Now.ToString("G", System.Globalization.CultureInfo.CurrentCulture) });
          Notifieur.OnNext(finTraitementEchange);

          // Closes the report that the save handler then reloads through ITreatmentReportService.
          Notifieur.CloturerRapport();
        }
      }
    }
    /// <summary>
    /// Création du fichier de travail de l'assistant
    /// </summary>
    /// <param name="repertoireTravail">Répertoire de travail de l'assistant</param>
    /// <param name="fichier">Fichier a transférer</param>
    private static void CreerFichierDeTravail(FileSystemInfo repertoireTravail, string fichier)
    {
      // An existing copy in the assistant directory is overwritten because the last argument is
      // true.
      if (File.Exists(fichier) && fichier.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
      {
        File.Copy(fichier, Path.Combine(repertoireTravail.FullName, CstInterfacesPC.FICHIERCSV), true);
      }
    }
    /// <summary>
    /// Transfert des fichiers dans le répertoire de travail de la brique
    /// </summary>
    private void TransfererFichierDansRepertoireBrique()
    {
      // No overwrite flag is passed, which works because the pilot's working directory is newly
      // created for each run.
      File.Copy(Path.Combine(RepertoireTravailAssistant.FullName, CstInterfacesPC.FICHIERCSV), Path.Combine(RepertoireTravailBrique.FullName, CstInterfacesPC.FICHIERCSV));
    }
    /// <summary>
    /// Remplit la définition des extractions/integrations des plans comptables
    /// </summary>
    /// <returns>La définition des extractions/integrations</returns>
    private DefinitionInterfacesPC InitialiserDefinition()
    {
      DefinitionInterfacesPC defPlaced = new DefinitionInterfacesPC();

      var dossier = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
      defPlaced.DomaineId = dossier.DomaineId;
      defPlaced.CodeDossier = dossier.Code;
      // EstDossierEtalon is always set to true by this import.
      defPlaced.EstDossierEtalon = true;

      // Account number and tiers radical sizes come from the current folder context, so the import
      // follows that folder's numbering sizes.
      defPlaced.TailleNumeroCompte = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
      defPlaced.TailleRadicalTiers = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers;

      if (CurrentItem != null)
      {
        // When no updating entity exists, DossierId and ExerciceId keep their default values in
        // the definition.
        ImportPCUI currentEntity = CurrentItem.UpdatingEntity;
        if (currentEntity != null)
        {
          defPlaced.DossierId = currentEntity.DossierId;
          defPlaced.ExerciceId = currentEntity.ExerciceId;
        }
      }

      return defPlaced;
    }
  }
}
