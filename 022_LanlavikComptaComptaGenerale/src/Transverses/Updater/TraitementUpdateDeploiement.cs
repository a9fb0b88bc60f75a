/*
 * Static helpers that bring parameter updates and patch packages from the updater service to the
 * local update folder and to a transfer folder, and that start the patch run of a separate client
 * executable. Parameter updates are downloaded into a temporary folder per thread. Their archives
 * are extracted there, and each zip is copied onward before the folder is cleared for the next
 * update. For patches, the XML patch logs of two parameter folders give the revisions freshly
 * applied with success. Installed packages whose highest revision is among them are copied to the
 * deposit folder, which is then checked. Preferences are cached in one static field, and log reads
 * share one lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Serialization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using LayerDescription = Lanlavik.Progiciel.Deployment.Patch.LayerDescription;
using Lanlavik.Data.Package;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using Lanlavik.Progiciel.Deployment;
using Lanlavik.Progiciel.Deployment.Patch.Utils;


namespace Lanlavik.Compta.ComptaGenerale.Transverses.Updater
{
    public static class TraitementUpdateDeploiement
    {
        #region Constantes
        /// <summary>
        /// Matched with Contains against full file paths by SupprimerAncienPatch to choose which
        /// earlier copies in the deposit folder belong to the same family as the file just copied.
        /// </summary>
        private const string prefixePatchGI = "_GI_";
        private const string prefixePatchCompta = "_CO_";
        #endregion

        #region Variables locales

        /// <summary>
        /// Taken only by DeserializePatchLogs, so reads of both log files run one caller at a time.
        /// </summary>
        private static readonly object _patchLogAccess = new object();

        #endregion

        #region Propriétés

        /// <summary>
        /// Null means not loaded yet: the getter loads it on first access, and setting null forces
        /// a reload on the next get.
        /// </summary>
        private static BusinessResult<CO_PrefTransfPS> _prefTransfPS;
        public static BusinessResult<CO_PrefTransfPS> PrefTransfPS
        {
            get
            {
                if (_prefTransfPS == null)
                {
                    ObjectContext ctxt = new ObjectContext(null);
                    _prefTransfPS = ctxt.InstanceFor(TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();
                }

                return _prefTransfPS;
            }
            set
            {
                _prefTransfPS = value;
            }
        }
        #endregion

        /// <summary>
        /// Asks the proxy for the parameter updates (argument false) and keeps those in the
        /// Available state. When specificUpdate is given, only the one with that package Id is
        /// kept. Each update is downloaded and extracted, and its zips go to the update folder and,
        /// when DoitCopierPourTPS allows it, also to the transfer folder. Any exception is only
        /// traced, so the returned result holds just the errors merged before it.
        /// </summary>
        public static BusinessResult RecupererUpdateParam(bool executionAvecAuthentification, Guid? specificUpdate = null)
        {
            BusinessResult retour = new BusinessResult();
            try
            {
                var br = UpdaterServiceProxy.GetAvailableParamsUpdateInfos(false);
                retour.Merge(br);

                if (retour.IsSuccess && br.Value != null)
                {
                    // With specificUpdate null the Id test is skipped, so every available update
                    // passes.
                    var updatesParam = br.Value.Where(upd => upd.InstallState == ControllableUpdateState.Available && (!specificUpdate.HasValue || object.Equals(upd.ParamPackageDescription.Description.Id, specificUpdate)));
                    if (updatesParam.IsNotNullOrEmpty())
                    {
                        // The folder name depends only on the managed thread id, so calls on
                        // different threads work in separate folders.
                        string tempPath = Path.Combine(Path.GetTempPath(), "UpdateParam_" + Thread.CurrentThread.ManagedThreadId.ToString(CultureInfo.InvariantCulture));
                        Directory.CreateDirectory(tempPath);

                        try
                        {
                            foreach (ParamUpdateState param in updatesParam)
                            {
                                BusinessResult br3 = DecompresserDPLX(param, tempPath);
                                retour.Merge(br3);

                                // retour accumulates every merge, so after one update fails, no
                                // later update in the loop is copied for transfer.
                                if (retour.IsSuccess && DoitCopierPourTPS(executionAvecAuthentification))
                                {
                                    BusinessResult br2 = CopierMajParamPourTransfert(tempPath, executionAvecAuthentification);
                                    retour.Merge(br2);
                                }

                                // DeplacerZIP copies every zip in tempPath, so the folder is
                                // emptied after each update to keep one package's archives out of
                                // the next copy. Only top-level files are removed; subfolders stay
                                // until the finally block deletes the folder.
                                foreach (string file in Directory.EnumerateFiles(tempPath, "*.*").ToList())
                                {
                                    File.Delete(file);
                                }
                            }
                        }
                        finally
                        {
                            Lanlavik.IO.DirectoryHelper.Delete(tempPath, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Lanlavik.Diagnostics.Trace.Write(ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.CopieParamEchouee", ex.Message), Lanlavik.Diagnostics.TraceLevel.Error);
            }
            return retour;
        }

        /// <summary>
        /// Starts the patch run only when the logs report at least one fresh successful revision
        /// and no process named GI.Application is already running.
        /// </summary>
        public static void GestionPatchGI()
        {
            if (!UpdaterServiceProxy.LastAppliedPatchRevisions().IsNullOrEmpty())
            {
                // Application non lancée
                bool tryRunAppli = true;
                if (Process.GetProcessesByName("GI.Application").Any())
                {
                    tryRunAppli = false;
                }

                if (tryRunAppli)
                {
                    LancerCalreLix();
                }
            }
        }

        /// <summary>
        /// Builds the install folder from the current directory by removing one path segment and
        /// appending another. The executable is started only if the folder, its Client subfolder
        /// and the executable all exist. The process is started without waiting for it and without
        /// checking its exit.
        /// </summary>
        private static void LancerCalreLix()
        {
            string repCrt = Directory.GetCurrentDirectory();

            repCrt = StringHelper.RemoveTextPatternOccurences(repCrt, "BellatroCowp.gi\\Client");
            repCrt = Path.Combine(repCrt, "BellatroGiwp");

            if (!string.IsNullOrEmpty(repCrt))
            {
                if (Directory.Exists(repCrt) && Directory.Exists(Path.Combine(repCrt, "Client")) &&
                    File.Exists(Path.Combine(repCrt, "Client\\GI.Application.exe")))
                {
                    StringBuilder args = new StringBuilder();
                    args.Append("/IP.Action.Type=Patch /NOSPLASHSCREEN /ForceUpdate");

                    Process processGI = new Process
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            FileName = Path.Combine(repCrt, "Client\\GI.Application.exe"),
                            WorkingDirectory = Path.Combine(repCrt, "Client"),
                            Arguments = args.ToString(),
                            CreateNoWindow = true
                        }
                    };
                    processGI.Start();
                }
            }
        }

        /// <summary>
        /// Chooses the transfer rule by mode. With authentication, the cached preferences must load
        /// without error and give the ServeurCentral post type. Without authentication, the setup's
        /// NotificationMode must equal "Server" exactly, which is an ordinal, case-sensitive match.
        /// </summary>
        private static bool DoitCopierPourTPS(bool executionAvecAuthentification)
        {
            bool result = false;
            BusinessResult brTotal = new BusinessResult();

            if (executionAvecAuthentification)
            {
                BusinessResult<bool> brIsTrfSetupPatch = IsServeurCentral();
                brTotal.Merge(brIsTrfSetupPatch);

                result = brTotal.IsSuccess && brIsTrfSetupPatch.Value;
            }
            else
            {
                result = SetupParameters.Default.Client.NotificationMode.Equals("Server");
            }

            return result;
        }

        public static bool EstUpdaterActif()
        {
            // A DownloadEnabled left unset counts as disabled.
            bool resultDowlaod = SetupParameters.Default.Client.DownloadEnabled.HasValue ? SetupParameters.Default.Client.DownloadEnabled.Value : false;
            // Both conditions are needed: downloads enabled and DownloadServer exactly "Local".
            bool resutlTypePoste = SetupParameters.Default.Client.DownloadServer.Equals("Local");

            return resultDowlaod && resutlTypePoste;
        }

        /// <summary>
        /// Works only when NotificationMode is "Server". It takes the installed patches, keeps the
        /// CO and GI ones, and copies those whose revision was freshly applied to
        /// pathTPSUpdatePatch. The folder is checked only if at least one file was copied. Value
        /// lists the copied file names and is an empty list, never null, on every early return.
        /// </summary>
        public static BusinessResult<List<string>> CopieUpdatePatch(string pathTPSUpdatePatch)
        {
            BusinessResult<List<string>> brTotal = new BusinessResult<List<string>>();
            brTotal.Value = new List<string>();
            List<SetupDescriptionInfo> listePatchEligible = null;
            
            if (SetupParameters.Default.Client.NotificationMode.Equals("Server"))
            {
                BusinessResult<List<SetupDescriptionInfo>> brPatchsInstall = UpdaterServiceProxy.GetInstalledPatches();
                brTotal.Merge(brPatchsInstall);

                if (!brTotal.IsSuccess || brPatchsInstall.Value.IsNullOrEmpty())
                {
                    return brTotal;
                }

                listePatchEligible = FiltreApplicationListePatch(brPatchsInstall.Value);
                if (listePatchEligible.IsNullOrEmpty())
                {
                    return brTotal;
                }

                BusinessResult<List<string>> brNomPatch = RechercherPatchInstallEtCopier(listePatchEligible, pathTPSUpdatePatch);
                brTotal.Merge(brNomPatch);
                if (brTotal.IsSuccess && brNomPatch.Value != null && brNomPatch.Value.Count > 0)
                {
                    BusinessResult br2 = ControlerPatchDepose(pathTPSUpdatePatch, listePatchEligible, brNomPatch.Value);
                    brTotal.Merge(br2);
                }
            }

            return brTotal;
        }

        /// <summary>
        /// Copies each package to a GUID-named .dplx file in a new temporary folder, so its layer
        /// descriptions can be read from the copy. The application comes from the client layer,
        /// else from the services layer. Patches whose application is CO or GI in any case are
        /// kept, and the name is written back into the input item's Description. The temporary
        /// folder is deleted only when the loop ends without an exception.
        /// </summary>
        private static List<SetupDescriptionInfo> FiltreApplicationListePatch(this List<SetupDescriptionInfo> listePatch)
        {
            List<SetupDescriptionInfo> listeResultat = new List<SetupDescriptionInfo>();
            string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(tempPath);

            foreach (SetupDescriptionInfo patch in listePatch)
            {
                string destPath = Path.Combine(tempPath, Guid.NewGuid().ToString() + ".dplx");
                // destPath is already an absolute path, so Path.Combine returns it unchanged.
                File.Copy(patch.FileLocationInfo.Address, Path.Combine(tempPath, destPath));
                LayerDescription.TryGetLayerDescriptionsFromPackage(destPath, out LayerDescription client, out LayerDescription services);
                // The type pattern also fails on null, so a package with neither layer description
                // is skipped.
                if ((client?.Application ?? services?.Application) is string application)
                {
                    if (String.Equals(application.ToUpper(CultureInfo.InvariantCulture), "CO") || String.Equals(application.ToUpper(CultureInfo.InvariantCulture), "GI"))
                    {
                        patch.Description.ApplicationName = application;
                        listeResultat.Add(patch);
                    }
                }
            }
            Directory.Delete(tempPath, true);
            return listeResultat;
        }

        /// <summary>
        /// Copies each patch whose revision appears among the fresh successful revisions from the
        /// logs. The patch's revision is the larger of its parsable ClientRevision and
        /// ServicesRevision, and -1 when neither parses. For example, ClientRevision "120" and
        /// ServicesRevision "118" give 120, and the patch is copied if 120 is in the list. The log
        /// side also takes the larger of its two revisions, so both sides compare the same kind of
        /// number.
        /// </summary>
        private static BusinessResult<List<string>> RechercherPatchInstallEtCopier(List<SetupDescriptionInfo> listePatch, string pathTPSUpdatePatch)
        {
            BusinessResult<List<string>> br = new BusinessResult<List<string>>();
            br.Value = new List<string>();

            IEnumerable<int> listeNumPatch = null;

            listeNumPatch = LastAppliedPatchRevisions();

            if (!listeNumPatch.IsNullOrEmpty())
            {
                foreach (SetupDescriptionInfo patch in listePatch)
                {
                    int numPatch = -1;
                    if (patch.Description.Properties.TryGetValue("ClientRevision", out string clientRevision))
                    {
                        numPatch = RevisionplusRecente(numPatch, clientRevision);
                    }

                    if (patch.Description.Properties.TryGetValue("ServicesRevision", out string svcRevision))
                    {
                        numPatch = RevisionplusRecente(numPatch, svcRevision);
                    }

                    if (numPatch != -1 && listeNumPatch.Contains(numPatch))
                    {
                        BusinessResult<string> brNomPatch = CopiePatchToTPS(patch, pathTPSUpdatePatch);
                        br.Merge(brNomPatch);
                        // CopiePatchToTPS leaves Value null when the file already sat in the
                        // deposit folder or the copy failed, so only newly copied names are
                        // collected.
                        if (brNomPatch.Value.IsNotNullOrEmpty())
                        {
                            br.Value.Add(brNomPatch.Value);
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Keeps the log entries marked Success and IsFresh and reduces each to the larger of its
        /// client and service revisions. Duplicates are dropped and first-seen order is kept. For
        /// example, entries (client 5, service 7) and (client 7, service 3) both give 7, so the
        /// result is just [7].
        /// </summary>
        public static IEnumerable<int> LastAppliedPatchRevisions()
        {
            List<int> listeResultat = new List<int>();
            List<PatchErrorItem> lastRuns = DeserializePatchLogs();
            if (lastRuns.IsNotNullOrEmpty())
            {
                foreach (var fresh in lastRuns.Where(log => log.ErrorType == PatchErrorType.Success && log.IsFresh))
                {
                    var relevantRevision = Math.Max(fresh.ClientRevision, fresh.ServiceRevision);
                    if (!listeResultat.Any(r => r == relevantRevision))
                    {
                        listeResultat.Add((relevantRevision));
                    }
                }
            }
            return listeResultat;
        }
        
        #region Gestion des fichiers de log de patchs

        /// <summary>
        /// Reads the log under the configured parameter folder, then the one under a second folder
        /// derived from it through StringHelper.ReplaceLast. The two lists are merged with Union.
        /// Errors while reading are traced and rethrown, so callers get the exception rather than a
        /// partial list.
        /// </summary>
        private static List<PatchErrorItem> DeserializePatchLogs()
        {
            List<PatchErrorItem> liste = new List<PatchErrorItem>();
            string applicationParamsDirectoryPath = SetupParameters.Default.Client.ApplicationParamsDirectoryPath;
            string giParamsDirectory = applicationParamsDirectoryPath;
            giParamsDirectory = StringHelper.ReplaceLast(giParamsDirectory, "CO", "GI");

            lock (_patchLogAccess)
            {
                try
                {
                    liste = DeserialiserPatchLog(liste, applicationParamsDirectoryPath);
                    // The second read receives the first list and returns it unchanged when its
                    // log is absent. Union drops items the default comparer finds equal, so in
                    // that case the first list is not doubled.
                    return liste.Union(DeserialiserPatchLog(liste, giParamsDirectory)).ToList();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine("Erreur inattendue lors de la consultation des fichiers de logs des patchs de l'application : " + ex.ToString());
                    throw;
                }
            }

        }

        /// <summary>
        /// Reads &lt;folder&gt;\Deployment\Patch\log.xml as a serialized
        /// List&lt;PatchErrorItem&gt;. When the folder path is empty or the file does not exist, a
        /// trace line is written and the list passed in is returned as is. Otherwise the
        /// deserialized list replaces it.
        /// </summary>
        private static List<PatchErrorItem> DeserialiserPatchLog(List<PatchErrorItem> liste, string applicationParamsDirectoryPath)
        {
            if (applicationParamsDirectoryPath.IsNotNullOrEmpty())
            {
                FileInfo logFile = new FileInfo(Path.Combine(applicationParamsDirectoryPath, "Deployment", "Patch", "log.xml"));

                if (!logFile.Exists)
                {
                    System.Diagnostics.Trace.WriteLine("Erreur lors de la consultation des fichiers de logs des patchs de l'application, il n'existe pas de fichier de logs à l'emplacement suivant : " + logFile.FullName);
                }
                else
                {
                    XmlSerializer patchLogSerializer = new XmlSerializer(typeof(List<PatchErrorItem>));


                    using (FileStream bellatroContent = logFile.Open(FileMode.Open, FileAccess.Read))
                    {
                        liste = patchLogSerializer.Deserialize(bellatroContent) as List<PatchErrorItem>;
                    }
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("Erreur lors de la consultation des fichiers de logs des patchs de l'application, impossible de localiser le fichier de paramétrage de l'application dans la configuration Parameter.setup.config");
            }

            return liste;
        }
        #endregion

        /// <summary>
        /// Returns the larger of numPatch and the parsed revision, and numPatch when the text does
        /// not parse as Int32. For example, (-1, "42") gives 42, (42, "40") gives 42 and (-1,
        /// "abc") gives -1.
        /// </summary>
        private static int RevisionplusRecente(int numPatch, string revision)
        {
            int numPatch2 = numPatch;
            int revision2;

            if (Int32.TryParse(revision, out revision2))
            {
                if (numPatch2 < revision2)
                {
                    numPatch2 = revision2;
                }
            }

            return numPatch2;
        }

        /// <summary>
        /// Checks the deposit folder after copying, using the last copied name. File names are
        /// gathered from all subfolders. At most two files are accepted, matching
        /// SupprimerAncienPatch keeping one file per prefix family. The text before the last
        /// "_CONNECT" in the name gives a family prefix: a name like P_CONNECT_X gives P. Errors
        /// are added to the result and nothing is deleted here.
        /// </summary>
        private static BusinessResult ControlerPatchDepose(string pathTPSUpdatePatch, List<SetupDescriptionInfo> listePatch, List<string> listeNomPatch)
        {
            BusinessResult brRetour = new BusinessResult();

            if (Directory.Exists(pathTPSUpdatePatch))
            {
                List<string> listeDepotPatch = Directory.EnumerateFiles(pathTPSUpdatePatch, "*", SearchOption.AllDirectories).Select(Path.GetFileName).ToList();

                string nomPatch = listeNomPatch.Last();

                if (listePatch.IsNotNullOrEmpty())
                {
                    if (listeDepotPatch.Count <= 2)
                    {
                        // Greedy up to the lookahead, so the match ends at the last "_CONNECT".
                        // With no match the prefix is the empty string, and every file name then
                        // StartsWith it.
                        Regex extractApplicationNameOfPatch = new Regex(@"(.*)(?=_CONNECT)", RegexOptions.None, Constants.RegexDefaultMatchTimeout);

                        Match match = extractApplicationNameOfPatch.Match(nomPatch);
                        var typeApplicationPatch = match.ToString();
                        // Absent name but a same-prefix file present means another version
                        // occupies that slot. Present name plus another same-prefix file means too
                        // many files.
                        if (!listeDepotPatch.Contains(nomPatch))
                        {
                            if (listeDepotPatch.Any(p => p.StartsWith(typeApplicationPatch)))
                            {
                                brRetour.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.NomUpdatePatchDifferent", listeDepotPatch.Find(p => p.StartsWith(typeApplicationPatch)), nomPatch));
                            }
                        }
                        else if (listeDepotPatch.Count(p => p.StartsWith(typeApplicationPatch)) > 1)
                        {
                            brRetour.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.MajPatchNombreuxFichiers", nomPatch));
                        }

                    }
                    else
                    {
                        brRetour.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.MajPatchNombreuxFichiers", nomPatch));
                    }
                }
                else
                {
                    brRetour.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.FichierDepotAbsent", listeDepotPatch.Count.ToString(), nomPatch));
                }
            }
            else
            {
                brRetour.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.RepertoireDepotAbsent", pathTPSUpdatePatch));
            }

            return brRetour;
        }

        /// <summary>
        /// Takes the file name from the OriginalFileName property. The downloaded package is copied
        /// to a temporary folder per thread, and DeploymentUtils.TransformPatchAsGenerated is run
        /// on that copy, so the downloaded file is left untouched. The result goes to the deposit
        /// folder only when no file of that name is there yet. A skipped copy adds no error and
        /// leaves Value null. The temporary folder is removed in the finally block whatever
        /// happens.
        /// </summary>
        private static BusinessResult<string> CopiePatchToTPS(SetupDescriptionInfo patch, string pathTPSUpdatePatch)
        {
            BusinessResult<string> br = new BusinessResult<string>();
            string nom = DonneNomPatch(patch);
            if (System.IO.File.Exists(patch.FileLocationInfo.Address))
            {
                string pathPatchDownload = patch.FileLocationInfo.Address;

                string pathTemp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "UpdatePatch_" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString(CultureInfo.InvariantCulture));
                System.IO.Directory.CreateDirectory(pathTemp);

                try
                {
                    File.Copy(pathPatchDownload, Path.Combine(pathTemp, nom));

                    if (DeploymentUtils.TransformPatchAsGenerated(Path.Combine(pathTemp, nom)))
                    {
                        if (!Directory.Exists(pathTPSUpdatePatch))
                        {
                            Directory.CreateDirectory(pathTPSUpdatePatch);
                        }

                        string fichierPourTPS = Path.Combine(pathTPSUpdatePatch, nom);

                        if (System.IO.File.Exists(fichierPourTPS) == false)
                        {
                            System.IO.File.Copy(Path.Combine(pathTemp, nom), Path.Combine(pathTPSUpdatePatch, nom));
                            // Only after the file is confirmed in place are the older files of the
                            // same family deleted, so a failed copy never empties the folder.
                            if (System.IO.File.Exists(fichierPourTPS))
                            {
                                br.Value = nom;
                                SupprimerAncienPatch(pathTPSUpdatePatch, fichierPourTPS, patch.Description.ApplicationName);
                            }
                            else
                            {
                                br.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.FichierUpdatePatchAbsent", fichierPourTPS));
                            }
                        }
                    }
                    else
                    {
                        br.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.FichierUpdatePatchErreur", pathPatchDownload));
                    }

                }
                finally
                {
                    Lanlavik.IO.DirectoryHelper.Delete(pathTemp, true);
                }
            }
            else
            {
                br.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.FichierUpdatePatchAbsent", patch.FileLocationInfo.Address));
            }

            return br;
        }

        /// <summary>
        /// Deletes the top-level files in the deposit folder that contain the family prefix, except
        /// the file just copied. The GI prefix is used when EstApplicationGI is true, and the CO
        /// prefix for every other application name.
        /// </summary>
        private static void SupprimerAncienPatch(string pathTPSUpdatePatch, string fichierPourTPS, string applicationName)
        {
            if (EstApplicationGI(applicationName))
            {
                foreach (string patchGISupprimer in Directory.GetFiles(pathTPSUpdatePatch).Where(f => f.Contains(prefixePatchGI) && !String.Equals(f, fichierPourTPS)))
                {
                    File.Delete(patchGISupprimer);
                }
            }
            else
            {
                foreach (string patchComptaSupprimer in Directory.GetFiles(pathTPSUpdatePatch).Where(f => f.Contains(prefixePatchCompta) && !String.Equals(f, fichierPourTPS)))
                {
                    File.Delete(patchComptaSupprimer);
                }
            }
        }

        /// <summary>
        /// Returns null when the package description has no OriginalFileName property.
        /// </summary>
        private static string DonneNomPatch(SetupDescriptionInfo patch)
        {
            string nom;

            patch.Description.Properties.TryGetValue("OriginalFileName", out nom);

            return nom;
        }

        private static bool EstApplicationGI(string applicationName)
        {

            // Ordinal, case-sensitive match; every other name, null included, counts as not GI.
            bool result = String.Equals(applicationName, "GI") || String.Equals(applicationName, "IS-GI");

            return result;
        }

        /// <summary>
        /// Reading PrefTransfPS triggers the lazy load, and its errors are merged here. Value is
        /// true only when loading succeeds, TransfertPatchSetupPosteTravail is set and
        /// TransfPSPrefRules.EstTransfertPatchSetupPosteTravailActif approves the preferences.
        /// </summary>
        private static BusinessResult<bool> IsTrfSetupPatch()
        {
            BusinessResult<bool> brTotal = new BusinessResult<bool>();

            brTotal.Value = false;
            brTotal.Merge(PrefTransfPS);
            if (brTotal.IsSuccess && PrefTransfPS.Value != null)
            {
                if (PrefTransfPS.Value.TransfertPatchSetupPosteTravail.HasValue)
                {
                    brTotal.Value = TransfPSPrefRules.EstTransfertPatchSetupPosteTravailActif(PrefTransfPS.Value);
                }
            }

            return brTotal;
        }

        /// <summary>
        /// With authentication, the base folder comes from
        /// ApplicationHelper.ObtenirRepertoireDossiers. Otherwise it is the parameter folder with
        /// "\Param.CO" removed. The two TransfertPSRules subfolders are appended to it. The
        /// returned result never holds an error, and file exceptions rise to RecupererUpdateParam's
        /// catch.
        /// </summary>
        private static BusinessResult CopierMajParamPourTransfert(string tempPath, bool executionAvecAuthentification)
        {
            BusinessResult br = new BusinessResult();

            string pathTPS = String.Empty;

            if (executionAvecAuthentification)
            {
                pathTPS = ApplicationHelper.ObtenirRepertoireDossiers();
            }
            else
            {
                pathTPS = StringHelper.RemoveTextPatternOccurences(SetupParameters.Default.Client.ApplicationParamsDirectoryPath, "\\Param.CO");
            }

            string pathMAJ = Path.Combine(pathTPS, TransfertPSRules.RepertoireRapportTransfert, TransfertPSRules.RepertoireMajPosteTravail);

            if (!Directory.Exists(pathMAJ))
            {
                Directory.CreateDirectory(pathMAJ);
            }

            DeplacerZIP(tempPath, pathMAJ);

            return br;
        }

        /// <summary>
        /// Value stays false unless the preferences load without error and TypePoste is set to
        /// ServeurCentral.
        /// </summary>
        private static BusinessResult<bool> IsServeurCentral()
        {
            BusinessResult<bool> brTotal = new BusinessResult<bool>();

            brTotal.Value = false;
            brTotal.Merge(PrefTransfPS);
            if (brTotal.IsSuccess && PrefTransfPS.Value != null)
            {
                if (PrefTransfPS.Value.TypePoste.HasValue)
                {
                    if (PrefTransfPS.Value.TypePoste.Value == TypePoste.ServeurCentral)
                    {
                        brTotal.Value = true;
                    }
                }
            }

            return brTotal;
        }

        private static BusinessResult DecompresserDPLX(ParamUpdateState updateParam, string tempPath)
        {
            BusinessResult br = new BusinessResult();

            // Downloads the package into the working folder; once downloaded, its archives are
            // extracted beside it.
            BusinessResult<string> brPkPath = UpdaterServiceProxy.AcquireUpdate(updateParam.ParamPackageDescription, tempPath);

            br.Merge(brPkPath);

            if (brPkPath.IsSuccess)
            {
                SetupPackageHelper.ExtractPackage(brPkPath.Value, new FileInfo(brPkPath.Value).DirectoryName);
                // The zips are taken from the top level of tempPath, so they reach the update
                // folder only if extraction leaves them there.
                DeplacerZIP(tempPath, ApplicationHelper.CheminRepertoireMaj);
            }

            // The update state is logged whether or not the download succeeded, with that success
            // flag. The package Id is cast to Guid for this call.
            BusinessResult brLogUpdateState = UpdaterServiceProxy.LogParamUpdateState((Guid)updateParam.ParamPackageDescription.Description.Id, brPkPath.IsSuccess, "");
            br.Merge(brLogUpdateState);

            return br;
        }

        /// <summary>
        /// Copies every top-level *.zip from zipPath to destinationPath, overwriting files of the
        /// same name. The sources are left in place; RecupererUpdateParam deletes them itself.
        /// ToList takes the file list before any copy starts.
        /// </summary>
        private static void DeplacerZIP(string zipPath, string destinationPath)
        {
            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }

            foreach (string file in Directory.EnumerateFiles(zipPath, "*.zip").ToList())
            {
                string sourceZip = file;
                string destZip = Path.Combine(destinationPath, new FileInfo(file).Name);

                File.Copy(sourceZip, destZip, true);
            }
        }

        /// <summary>
        /// Each revision is passed to UpdaterServiceProxy.MarkPatchAsOld in list order. Whatever
        /// the call returns is ignored, so only an exception stops the remaining revisions.
        /// </summary>
        public static void ValidePatch(List<int> listeRevision)
        {
            foreach (int revision in listeRevision)
            {
                UpdaterServiceProxy.MarkPatchAsOld(revision);
            }
        }
    }
}
