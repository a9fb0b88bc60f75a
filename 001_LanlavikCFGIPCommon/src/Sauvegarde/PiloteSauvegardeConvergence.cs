/*
 * Runs three commands sent by the native host: generating a domain backup, checking a backup file
 * before it is restored, and restoring it. The check and the restore both read the backup's base
 * name from the package description, the current dataset label from ISauvegardeService, and a
 * label returned by IGestionBase.VerifieEtGenereLibelleBase, and compare them ignoring case. The
 * restore may rewrite the dataset label first, disables Service Broker, restores the domain,
 * renames the base when no label existed, and then clears the connection-string and domain caches
 * unless it returned early or threw. The generation writes into a temporary Guid-named subfolder,
 * copies the .svgx file up one level and deletes the subfolder.
 */
using System;
using System.IO;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Data.Backup;
using Lanlavik.Progiciel.Backup;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Data.Backup;
using Lanlavik.ComponentModel;
using Lanlavik.Platform;
using Lanlavik.Data.Package;

namespace Lanlavik.CFGIP.Common.Sauvegarde
{
  /// <summary>
  /// Classe permettant de lançer une sauvegarde depuis convergence.
  /// </summary>
  public class PiloteSauvegardeConvergence : NativeObjectBase
  {
    /// <summary>
    /// Appelé par le pilote natif.
    /// </summary>
    /// <param name="sender">pas dispo.</param>
    /// <param name="e">paramètes.</param>
    protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
    {
      // Command names are compared ignoring case; an unknown command sets neither BusinessResult
      // nor Result on the arguments.
      if (e.Command.Equals("GenereSauvegarde", StringComparison.OrdinalIgnoreCase))
      {
        e.BusinessResult = GenereSauvegarde();
        // The cast holds because GenereSauvegarde returns a BusinessResult<string>; Result
        // receives the backup file path, which is set only when generation succeeded.
        e.Result = ((BusinessResult<string>)e.BusinessResult).Value;
      }
      else if (e.Command.Equals("RemonteSauvegarde", StringComparison.OrdinalIgnoreCase))
      {
        // Arguments carry a serialized ParamRemonteSauvegardeInterop; this command fills only
        // BusinessResult, not Result.
        var param = Runtime.InteropServices.Serialization.SerializeHelper.Deserialize<ParamRemonteSauvegardeInterop>(e.Arguments);

        e.BusinessResult = RemonteSauvegarde(param);
      }
      else if (e.Command.Equals("ControleAvantRemonteSauvegarde", StringComparison.OrdinalIgnoreCase))
      {
        var param = Runtime.InteropServices.Serialization.SerializeHelper.Deserialize<ParamRemonteSauvegardeInterop>(e.Arguments);

        e.BusinessResult = ControleAvantRemonteSauvegarde(param);
      }
    }

    /// <summary>
    /// Controle avant la remontée
    /// </summary>
    /// <param name="param">paramètres de la remontée</param>
    /// <returns>résultat métier</returns>
    private BusinessResult ControleAvantRemonteSauvegarde(ParamRemonteSauvegardeInterop param)
    {
      // Runs the same label checks as RemonteSauvegarde, without restoring anything, so the host
      // can reject an incompatible backup beforehand.
      BusinessResult resultatMetier = new BusinessResult();

      var backupDescription = ContainerRootHelper.LoadDescriptionFromPackage(param.FichierSauvegarde);
      // The backup's base name is the business info stored under this fixed Guid in the package
      // description; RemonteSauvegarde reads the same key.
      string nomDBBackup = backupDescription.GetBusinessInfo(new Guid("90C91AD2-FA36-49D6-9516-CE8D570F6F85")).Value;

      var lireDatasetLabelResult = ServiceProviderHelper<ISauvegardeService>.Instance.LireDatasetLabelBase();

      resultatMetier.Merge(lireDatasetLabelResult);

      if (!resultatMetier.IsSuccess)
      {
        return resultatMetier;
      }

      string databaseLabelExistant = lireDatasetLabelResult.Value;

      // The backup's base name and the logical name of the target base go to IGestionBase, which
      // returns the label to compare against; a failed call stops the check here.
      var verifieEtGenereLibelleBaseResult = ServiceProviderHelper<IGestionBase>.Instance.VerifieEtGenereLibelleBase(nomDBBackup, RoutineBDDRules.DonneNomLogique(param.NomBase));

      resultatMetier.Merge(verifieEtGenereLibelleBaseResult);

      if (!resultatMetier.IsSuccess)
      {
        return resultatMetier;
      }

      // Si le dataset label est vide, ce n'est pas une erreur (cas d'installation)
      if (!string.IsNullOrEmpty(databaseLabelExistant) && !string.Equals(databaseLabelExistant, nomDBBackup, StringComparison.OrdinalIgnoreCase)
        && !verifieEtGenereLibelleBaseResult.Value.Equals(nomDBBackup, StringComparison.OrdinalIgnoreCase))
      {
        // Reached only when a label exists, differs from the backup's name and the returned label
        // differs too; for example existing "A", backup "B", returned "C" gives this error, while
        // returned "B" or an empty existing label passes.
        resultatMetier.AddError(BusinessErrorKindsCFGIP.SauvegardeErreur, "CFGIP.Common.Sauvegarde.LibelleSauvegardeIncompatible", nomDBBackup);

        return resultatMetier;
      }

      return resultatMetier;
    }

    /// <summary>
    /// Lance une remontée en Bordée
    /// </summary>
    /// <param name="param">fichier a remonter</param>
    /// <returns>résulatat métier</returns>
    private BusinessResult RemonteSauvegarde(ParamRemonteSauvegardeInterop param)
    {
      // The context resolves the backup pilot and the domains provider used further down.
      BusinessResult resultatMetier = new BusinessResult();

      ObjectContext context = new ObjectContext(this);

      // Set only when the client's dataset label has just been switched to the backup's name, so
      // that after the restore it can be moved on to the new label.
      bool renommerDataSetLabelCourant = false;

      var backupDescription = ContainerRootHelper.LoadDescriptionFromPackage(param.FichierSauvegarde);
      string nomDBBackup = backupDescription.GetBusinessInfo(new Guid("90C91AD2-FA36-49D6-9516-CE8D570F6F85")).Value;

      var lireDatasetLabelResult = ServiceProviderHelper<ISauvegardeService>.Instance.LireDatasetLabelBase();

      resultatMetier.Merge(lireDatasetLabelResult);

      if (!resultatMetier.IsSuccess)
      {
        return resultatMetier;
      }

      string databaseLabelExistant = lireDatasetLabelResult.Value;

      BackupArgs args = new BackupArgs();
      args.LocalPath = Path.GetDirectoryName(param.FichierSauvegarde);
      args.BackupFileName = Path.GetFileName(param.FichierSauvegarde);
      args.LocationKind = BackupLocationKind.Local;
      args.MonitoringType = BackupMonitoringType.Console;
      // A new domain is requested only when the label read is null, not when it is an empty
      // string.
      args.RestoreNewDomain = databaseLabelExistant == null;
      string newDatabaseLabel = string.Empty;

      var verifieEtGenereLibelleBaseResult = ServiceProviderHelper<IGestionBase>.Instance.VerifieEtGenereLibelleBase(nomDBBackup, RoutineBDDRules.DonneNomLogique(param.NomBase));

      resultatMetier.Merge(verifieEtGenereLibelleBaseResult);

      if (!resultatMetier.IsSuccess)
      {
        return resultatMetier;
      }

      if (!string.IsNullOrEmpty(databaseLabelExistant))
      {
        // When a label exists, differs from the backup's name, and the returned label equals the
        // backup's name, the base's label is rewritten to that name before the restore and the
        // client context follows it.
        if(!string.Equals(databaseLabelExistant, nomDBBackup, StringComparison.OrdinalIgnoreCase) && verifieEtGenereLibelleBaseResult.Value.Equals(nomDBBackup, StringComparison.OrdinalIgnoreCase))
        {
          resultatMetier.Merge(ServiceProviderHelper<ISauvegardeService>.Instance.EnregistreDatasetLabelBase(nomDBBackup));

          if (resultatMetier.IsSuccess)
          {
            ClientContext.Current.DataSetLabel = nomDBBackup;
            renommerDataSetLabelCourant = true;
          }
        }
      }
      else if (!verifieEtGenereLibelleBaseResult.Value.Equals(nomDBBackup, StringComparison.OrdinalIgnoreCase))
      {
        // No label existed and the returned label differs from the backup's name: the restore gets
        // a fresh Guid label, and the returned label is kept to be written after the restore; for
        // backup "B" and returned "B_2", newDatabaseLabel becomes "B_2".
        args.NewDataSetLabel = Guid.NewGuid().ToString();
        newDatabaseLabel = verifieEtGenereLibelleBaseResult.Value;
      }

      if (resultatMetier.IsSuccess)
      {
        // Service Broker is disabled on the logical base before restoring; the PiloteSauvegarde
        // registered by default by PiloteSauvegardeHelper returns a new, empty result.
        resultatMetier.Merge(context.InstanceFor<IPiloteSauvegarde>(PiloteSauvegardeHelper.DefaultDescription).DesactiverServiceBroker(RoutineBDDRules.DonneNomLogique(param.NomBase)));

        var result = BackupManager.RestoreBackupDomain(Lanlavik.Progiciel.Windows.Application.Current.CurrentBackupContext, args);

        resultatMetier.Merge(result);

        if (!resultatMetier.IsSuccess)
        {
          // A failed restore ends in a BackupException carrying every violation message, so the
          // cache clearing at the end of the method does not run.
          throw new BackupException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Erreur technique lors de la remontée de la sauvegarde, vous devez impérativement contacter votre support logiciel : {0}", resultatMetier.GetAllViolationMessages()));
        }

        // on fait un merge du BR de args.BR
        resultatMetier.Merge(args.BR);

        if (resultatMetier.IsSuccess)
        {
          // With no label before the restore, any existing base with the requested name is
          // dropped, then the restored base is renamed to the logical name.
          if (databaseLabelExistant == null)
          {
            bool dbExists = ServiceProviderHelper<ISauvegardeService>.Instance.BaseExiste(param.NomBase, out BusinessResult brDbExists);
            resultatMetier.Merge(brDbExists);

            if (resultatMetier.IsSuccess && dbExists)
            {
              ServiceProviderHelper<ISauvegardeService>.Instance.SupprimeBase(param.NomBase, out BusinessResult brDbMerge);
              resultatMetier.Merge(brDbMerge);
            }

            // On renomme la base suite à remontée si le DataSetLabel n'existait pas avant la remontée (ce cas est un cas d'installation des bases seules)
            if (resultatMetier.IsSuccess)
            {
              var backupDesc = backupDescription as Progiciel.Data.Backup.BackupDescription;
              // The restored base's name is built from the backup description and NewDataSetLabel,
              // which holds a Guid only if it was set by the branch above.
              string newBaseName = Progiciel.Data.Backup.BackupDescriptionHelper.GetFormatedBaseName(backupDesc, args.NewDataSetLabel);
              var majNomBaseRestaured = ServiceProviderHelper<ISauvegardeService>.Instance.RenommerBaseSuiteRemontee(newBaseName, RoutineBDDRules.DonneNomLogique(param.NomBase));
              resultatMetier.Merge(majNomBaseRestaured);
            }
          }

          if (resultatMetier.IsSuccess)
          {
            if (param.ForceMajDataSetLabel)
            {
              // Forcing replaces any label chosen earlier with the logical name of the base, so a
              // label is written even when none was chosen.
              newDatabaseLabel = RoutineBDDRules.DonneNomLogique(param.NomBase);
            }
            if (resultatMetier.IsSuccess && !string.IsNullOrEmpty(newDatabaseLabel))
            {
              resultatMetier.Merge(ServiceProviderHelper<ISauvegardeService>.Instance.EnregistreDatasetLabelBaseSurBaseSpecifique(RoutineBDDRules.DonneNomLogique(param.NomBase), newDatabaseLabel));

              // The client label is moved on only if it still equals the backup's name set before
              // the restore.
              if (resultatMetier.IsSuccess && renommerDataSetLabelCourant && ClientContext.Current.DataSetLabel.Equals(nomDBBackup, StringComparison.OrdinalIgnoreCase))
              {
                ClientContext.Current.DataSetLabel = newDatabaseLabel;
              }
            }
          }
        }
      }

      // The cached connection strings and the domains cache are cleared so that later calls see
      // the restored base.
      resultatMetier.Merge(ServiceProviderHelper<IGestionBase>.Instance.ClearAllCacheConnectionStrings());

      context.InstanceFor<IDomainsProvider>(IProvidersHelper.IDomainsProviderDescription).ClearDomainsCache();

      return resultatMetier;
    }

    /// <summary>
    /// Lance une sauvegarde dans un répertoire.
    /// </summary>
    /// <returns>Le chemin du fichier de backup.</returns>
    private BusinessResult<string> GenereSauvegarde()
    {
      // Generates a backup and returns the path of the .svgx file placed in the Base folder.
      var result = new BusinessResult<string>();

      var brResultatNomBase = ServiceProviderHelper<ISQLHelpersService>.Instance.DonnerNomBaseCommune();

      result.Merge(brResultatNomBase);

      if (!result.IsSuccess)
      {
        return result;
      }

      // The Base folder is resolved relative to the common base value: "C:\App\Data\Commun" gives
      // "C:\App\Data\Commun\..\Base\", normalized to "C:\App\Data\Base\".
      string repertoirePourSauvegarde = Path.GetFullPath(Path.Combine(brResultatNomBase.Value, @"..\Base\"));

      // on crée un répertoire pour faire visuellement la séparation entre les deux fichiers svgX (sinon on risque d'en manquer un)
      string folderName = Path.Combine(repertoirePourSauvegarde, Guid.NewGuid().ToString());

      if (!Directory.Exists(folderName))
      {
        Directory.CreateDirectory(folderName);
      }

      try
      {
        BackupArgs args = new BackupArgs();

        args.LocalPath = folderName;
        args.LocationKind = BackupLocationKind.Local;
        args.MonitoringType = BackupMonitoringType.Console;

        try
        {
          // BackupException and PackageException become business errors; any other exception
          // propagates, and the finally block still removes the folder.
          result.Merge(BackupManager.GenerateBackupDomain(Lanlavik.Progiciel.Windows.Application.Current.CurrentBackupContext, args));
        }
        catch (BackupException ex)
        {
          result.AddError(BusinessErrorKindsCFGIP.SauvegardeErreur, ex.Message);
        }
        catch (PackageException ex)
        {
          result.AddError(BusinessErrorKindsCFGIP.SauvegardeErreur, ex.Message);
        }

        // Errors collected by the backup manager in args.BR are merged as well, so they also block
        // the copy below.
        result.Merge(args.BR);

        if (result.IsSuccess)
        {
          // On récupère le fichier généré dans le folderName
          string fileNameGenerate = FoundFileGenerate(folderName);

          // Waits in one-second steps until the generated file is no longer used by another
          // process.
          while (SauvegardeHelper.UsedByOtherProcess(fileNameGenerate))
          {
            System.Threading.Thread.Sleep(1000);
          }

          // On construit le path du fichier de sauvegarde courant pour le placer à la racine du repertoire du brpms (et non pas dans un sous répertoire)
          string pathFichierArchiveAMettreAJour = Path.Combine(repertoirePourSauvegarde, Path.GetFileName(fileNameGenerate));

          // Déplacement direct du fichier depuis le dossier courant vers l'extérieur du répertoire (c'est une copie mais les fichiers sont visiblement supprimés avec
          // le repertoire lui meme et on revient bien à un répertoire vide                                                                    
          File.Copy(fileNameGenerate, pathFichierArchiveAMettreAJour);

          // Le business retourne le path du fichier de sauvegarde
          result.Value = pathFichierArchiveAMettreAJour;
        }
      }
      finally
      {
        if (Directory.Exists(folderName))
        {
          // The recursive delete removes the generated file with its folder, leaving only the copy
          // in the Base folder.
          Directory.Delete(folderName, true);
        }
      }

      return result;
    }

    /// <summary>
    /// Gets the found file generate.
    /// </summary>
    /// <param name="path">The path.</param>
    /// <returns>le .svgx généré</returns>
    private string FoundFileGenerate(string path)
    {
      string fileName = string.Empty;

      string[] fileBackups = Directory.GetFiles(path, "*.svgx");

      if (fileBackups != null && fileBackups.Length != 0)
      {
        // The first match in enumeration order is kept; an empty string is returned when the
        // folder holds no .svgx file.
        fileName = fileBackups[0];
      }

      return fileName;
    }
  }
}
