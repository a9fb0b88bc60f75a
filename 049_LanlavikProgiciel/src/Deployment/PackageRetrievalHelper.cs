/*
 * Fetches a setup or patch package and puts it under its final executable name in a given
 * directory, either by copying a local file, downloading it over HTTP(S) or reading it from a
 * streaming service. The two network paths work the same way: they create a unique temp folder and
 * file, make up to five attempts with growing pauses while a Wait gauge shows progress, and record
 * a duration metric and a trace event for each outcome. They then move the temp file to its final
 * name, the streaming path checking the checksum first, and delete the temp folder in a finally
 * block. The final name comes from GetLocalPackageName, which reads the layer descriptions of a
 * patch from the file already on disk, so it is resolved only after retrieval. The static field
 * holds the package description for the progress handler only while GetPackageFileLocal runs.
 */
using System;

namespace Lanlavik.Progiciel.Deployment
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;

    using Lanlavik.IO;

    using Lanlavik.Data.Deployment;
    using LayerDescription = Lanlavik.Progiciel.Deployment.Patch.LayerDescription;

    using Lanlavik.Diagnostics;
    using Lanlavik.Diagnostics.Tracing;

    using Trace = Lanlavik.Diagnostics.Trace;

    /// <summary>
    /// Classe regroupant les accesseurs pour la récupération d'un paquet SetupClient, que ce soit sur un disque, sur internet avec des protocoles différents,
    /// via le service streaming, etc.
    /// </summary>
    static class PackageRetrievalHelper
    {
        #region Private Static Field

        /// <summary>
        /// Package being copied by GetPackageFileLocal, set at its start and cleared in its finally
        /// block; the progress handler refreshes the Wait status text only while this is non-null.
        /// </summary>
        private static SetupDescriptionInfo _packageDescriptionInfo;

        #endregion

        #region Propriétés privées

        /// <summary>
        /// Répertoire où sont enregistrés les paramètres de l'application.
        /// </summary>
        private static string ParamsFolder
        {
            get
            {
                // Base directory for the extraction folders returned by GetExtractFolder and
                // GetBackupExtractFolder.
                return Lanlavik.Configuration.SetupParameters.Default.Client.ApplicationParamsDirectoryPath;
            }
        }

        #endregion Propriétés privées

        /// <summary>
        /// Récupération du paquet d'installation Local.
        /// </summary>
        /// <param name="packageDescription">
        /// The package Description.
        /// </param>
        /// <param name="outDirectoryPath">
        /// The chemin du répertoire courent.
        /// </param>
        internal static string GetPackageFileLocal(SetupDescriptionInfo packageDescription, string outDirectoryPath)
        {
            // Stays empty when no local name can be resolved, in which case nothing is copied and
            // the empty string is returned.
            var setupFileName = string.Empty;
            var wait = new Wait();
            // Published before the gauge starts so a progress handler created during the copy can
            // read it; the finally block resets it even if the copy throws.
            _packageDescriptionInfo = packageDescription;
            try
            {
                var maxProgress = 100;
                var downloadingText = GetDownloadingText(packageDescription);
                wait.Start(WaitDialogMode.Jauge, WaitOptions.None, maxProgress, downloadingText, string.Empty);
                wait.Status = downloadingText;
                // File.Copy reports no progress, so the gauge is filled to its maximum of 100
                // before the copy starts.
                wait.Progress(maxProgress);
                // The source address is also the file inspected for patch layer descriptions, so a
                // patch name can be built before anything is copied.
                setupFileName = GetLocalPackageName(packageDescription, packageDescription.FileLocationInfo.Address, outDirectoryPath);
                if (!string.IsNullOrEmpty(setupFileName))
                {
                    // Overwrite is true, so an existing package at the destination is replaced
                    // rather than causing an exception.
                    File.Copy(packageDescription.FileLocationInfo.Address, setupFileName, true);
                }
            }
            finally
            {
                wait.Stop();
                _packageDescriptionInfo = null;
            }

            return setupFileName;
        }

        /// <summary>
        /// Récupération du paquet d'installation par protocole http(s).
        /// </summary>
        /// <param name="packageDescription">
        /// The package Description.
        /// </param>
        /// <param name="outDirectory">
        /// Le répertoire de sauvegarde du paquet d'installation récupéré.
        /// </param>
        internal static string GetPackageFileByHttp(SetupDescriptionInfo packageDescription, string outDirectory)
        {
            // Stays empty if temp folder creation throws before the out parameter is set, which
            // lets the outer finally skip the directory delete.
            var setupFileName = string.Empty;
            try
            {
                string targetFileName;
                // setupFileName receives the temp folder and targetFileName the unique file inside
                // it; the download is written there and moved out only after it succeeds.
                GenerateTempFolderAndFileName(out setupFileName, out targetFileName, "GetPackageFileByHttp");

                var wait = new Wait();
                try
                {
                    // Five attempts in all, not five retries after a first try: the loop throws
                    // once retryCount reaches this value.
                    const int MaxRetryCount = 5;
                    var retryCount = 0;
                    var needRetry = true;

                    // Reset and restarted at the top of each attempt, so each metric measures that
                    // attempt alone.
                    var stopwatch = new Stopwatch(); // define stop watch declaration here

                    var maxProgress = 100;
                    wait.Start(WaitDialogMode.Jauge, WaitOptions.None, maxProgress, GetDownloadingText(packageDescription), string.Empty);
                    wait.Status = GetDownloadingText(packageDescription);

                    while (needRetry)
                    {
                        // Built outside the try, so a malformed address throws at once instead of
                        // using up the retries.
                        var uri = new Uri(packageDescription.FileLocationInfo.Address);
                        try
                        {
                            retryCount++;
                            stopwatch.Reset();
                            stopwatch.Start();

                            Trace.Write(
                            string.Concat(
                                "PackageRetrievalHelper.GetPackageFileByHttp: Downloading package ",
                                packageDescription.Description?.Id.HasValue == true ? packageDescription.Description.Id.GetValueOrDefault().ToString() : "NULL",
                                " by HTTP (attempt ",
                                retryCount.ToString(CultureInfo.InvariantCulture),
                                "/",
                                MaxRetryCount.ToString(CultureInfo.InvariantCulture),
                                ") from ",
                                uri.OriginalString));

                            // Writes the response into the temp file and drives the same Wait
                            // instance, so the gauge moves during the transfer.
                            DirectDownloaderForHttps.DownloadSynchronously(
                                uri,
                                targetFileName,
                                wait);

                            stopwatch.Stop();

                            // A successful attempt is recorded as a DownloadDuration metric with
                            // the attempt number as its TryCount dimension.
                            TrackDownloadDuration(packageDescription, "GetPackageFileByHttp", stopwatch.Elapsed.TotalSeconds, retryCount, true);
                            TraceDownloadSuccess(
                                packageDescription.Description?.Id.HasValue == true ? packageDescription.Description.Id.GetValueOrDefault().ToString() : "NULL",
                                retryCount,
                                stopwatch.Elapsed.TotalSeconds,
                                "https");
                            
                            // Clearing the flag ends the while loop; control then continues to the
                            // move to the final name.
                            needRetry = false;
                        }
                        catch (Exception exception)
                        {
                            stopwatch.Stop();
                            // Every failed attempt is traced with its number and elapsed seconds,
                            // including the last one, which is then traced again with the final
                            // exception.
                            Trace.Write(
                                new PackageRetievalException(
                                    "PackageRetrievalHelper.GetPackageFileByHttp: HTTP download failed for package "
                                    + (packageDescription.Description?.Id.HasValue == true ? packageDescription.Description.Id.GetValueOrDefault().ToString() : "NULL")
                                    + " (attempt " + retryCount.ToString(CultureInfo.InvariantCulture) + "/"
                                    + MaxRetryCount.ToString(CultureInfo.InvariantCulture) + ") from \"" + uri.OriginalString
                                    + "\". Elapsed time : " + stopwatch.Elapsed.TotalSeconds.ToString(CultureInfo.InvariantCulture) + " seconds",
                                    exception));
                            TrackDownloadDuration(packageDescription, "GetPackageFileByHttp", stopwatch.Elapsed.TotalSeconds, retryCount, false);
                            // Example: after attempt 3 fails, 3 < 5 keeps retrying; after attempt
                            // 5 fails, 5 < 5 is false and the else branch throws.
                            needRetry = retryCount < MaxRetryCount;
                            if (needRetry)
                            {
                                // The pause grows linearly: 10 s after attempt 1, 20 s after 2, up
                                // to 40 s after 4, so 100 s of waiting in total before the fifth
                                // and last try.
                                Thread.Sleep(retryCount *10000);
                                // Passes minus the current position so the gauge is rewound for
                                // the next attempt.
                                wait.Progress(0 - wait.Position);
                                if (File.Exists(targetFileName))
                                {
                                    // Removes the partial file so the next attempt writes into an
                                    // empty file.
                                    File.Delete(targetFileName);
                                }
                            }
                            else
                            {
                                TraceDownloadFailed(
                                  packageDescription.Description?.Id.HasValue == true ? packageDescription.Description.Id.GetValueOrDefault().ToString() : "NULL",
                                  MaxRetryCount,
                                  "https",
                                  exception);
                                var packageRetievalException = new PackageRetievalException(
                                    "PackageRetrievalHelper.GetPackageFileByHttp: HTTP download failed for package "
                                    + (packageDescription.Description?.Id.HasValue == true ? packageDescription.Description.Id.GetValueOrDefault().ToString() : "NULL") + " after "
                                    + retryCount.ToString(CultureInfo.InvariantCulture) + " attemps from " + uri.OriginalString,
                                    exception);
                                Trace.Write(packageRetievalException);
                                // Wraps the last attempt's exception; the finally blocks still
                                // stop the gauge and delete the temp folder.
                                throw packageRetievalException;
                            }
                        }
                    }

                    // Resolved from the downloaded temp file, because a patch name depends on the
                    // layer descriptions inside it.
                    var packageFilePath = GetLocalPackageName(
                        packageDescription,
                        targetFileName,
                        outDirectory);
                    if (File.Exists(packageFilePath))
                    {
                        Trace.Write(
                            string.Format(
                                CultureInfo.InvariantCulture,
                                "PackageRetrievalHelper.GetPackageFileByHttp: Un fichier existe déjà à l'emplacement cible (emplacement finale). Le fichier existant sera supprimé avant déplacement du paquet téléchargé. Chemin du fichier existant: '{0}'.",
                                packageFilePath ?? "<valeur NULL>"));
                        // An existing file at the final path is deleted first because File.Move
                        // throws when the destination already exists.
                        File.Delete(packageFilePath);
                    }

                    // Moving the file out of the temp folder before returning keeps the package
                    // from being removed by the recursive delete in the outer finally.
                    File.Move(targetFileName, packageFilePath);
                    return packageFilePath;
                }
                finally
                {
                    wait.Stop();
                }
            }
            finally
            {
                if (!string.IsNullOrEmpty(setupFileName))
                {
                    // Recursive delete of the whole temp folder, covering both success and
                    // failure; by this point a successful package has already been moved out.
                    DirectoryHelper.Delete(setupFileName, true);
                }
            }
        }
        
        /// <summary>
        /// Méthode de récupération du package par protocole Streaming
        /// </summary>
        /// <param name="packageDescription">
        /// The package description.
        /// </param>
        /// <param name="outDirectory">
        /// The out Directory.
        /// </param>
        internal static string GetPackageByStream(SetupDescriptionInfo packageDescription, string outDirectory)
        {
            var setupFileName = string.Empty;

            try
            {
                string targetFileName;
                GenerateTempFolderAndFileName(out setupFileName, out targetFileName, "GetPackageByStream");

                var wait = new Wait();
                try
                {
                    // Filled with the checksum returned by the last successful attempt and checked
                    // against the written file once the loop ends.
                    var md5 = string.Empty;
                    const int MaxRetryCount = 5;
                    var retryCount = 0;
                    var needRetry = true;

                    var stopwatch = new Stopwatch(); // define stop watch declaration here

                    // This gauge has a maximum of 10, and each write reported by the monitored
                    // stream advances it by one step through ProgressOne.
                    var maxProgress = 10;
                    wait.Start(WaitDialogMode.Jauge, WaitOptions.None, maxProgress, GetDownloadingText(packageDescription), string.Empty);
                    wait.Status = GetDownloadingText(packageDescription);

                    while (needRetry)
                    {
                        try
                        {
                            retryCount++;
                            // The stopwatch is started here without the Reset call the HTTP path
                            // makes before each attempt.
                            stopwatch.Start();

                            // Returns the checksum reported by the service and writes the content
                            // to the temp file.
                            md5 = GetPackageByStreamCore(packageDescription, targetFileName, wait);

                            stopwatch.Stop();

                            TrackDownloadDuration(packageDescription, "GetPackageByStream", stopwatch.Elapsed.TotalSeconds, retryCount, true);
                            TraceDownloadSuccess(
                                packageDescription.Description?.Id.HasValue == true ? packageDescription.Description.Id.GetValueOrDefault().ToString() : "NULL",
                                retryCount,
                                stopwatch.Elapsed.TotalSeconds,
                                "streaming");

                            needRetry = false;
                        }
                        catch (Exception exception)
                        {
                            stopwatch.Stop();
                            Trace.Write(new PackageRetievalException(
                                "PackageRetrievalHelper.GetPackageByStream: Echec sur la récupération du paquet "
                                + (packageDescription.Description?.Id.HasValue == true ? packageDescription.Description.Id.GetValueOrDefault().ToString() : "NULL")
                                + " sur le service de streaming. Tentative " + retryCount.ToString(CultureInfo.InvariantCulture) + "/"
                                + MaxRetryCount.ToString(CultureInfo.InvariantCulture) + ". Temps écoulé avant échec : "
                                + stopwatch.Elapsed.TotalSeconds.ToString(CultureInfo.InvariantCulture) + " secondes", exception));
                            TrackDownloadDuration(packageDescription, "GetPackageByStream", stopwatch.Elapsed.TotalSeconds, retryCount, false);
                            // Same rule as the HTTP path: five attempts in all, with pauses of 10,
                            // 20, 30 and 40 seconds between them.
                            needRetry = retryCount < MaxRetryCount;
                            if (needRetry)
                            {
                                Thread.Sleep(retryCount *10000);
                                wait.Progress(0 - wait.Position);
                                if (File.Exists(targetFileName))
                                {
                                    File.Delete(targetFileName);
                                }
                            }
                            else
                            {
                                TraceDownloadFailed(
                                    packageDescription.Description?.Id.HasValue == true ? packageDescription.Description.Id.GetValueOrDefault().ToString() : "NULL",
                                    MaxRetryCount,
                                    "streaming",
                                    exception);
                                // The count placed in this message is MaxRetryCount, which equals
                                // retryCount when this branch runs.
                                var message = "PackageRetrievalHelper.GetPackageByStream: Download failed for package {0} after {1} tries.";
                                var packageRetievalException = new PackageRetievalException(
                                    string.Format(message,
                                    packageDescription.Description?.Id.HasValue == true ? packageDescription.Description.Id.GetValueOrDefault().ToString() : "NULL",
                                    MaxRetryCount),
                                    exception);
                                Trace.Write(packageRetievalException);
                                throw packageRetievalException;
                            }
                        }
                    }

                    // The checksum is compared only after the download succeeds; a mismatch throws
                    // a localized InvalidOperationException, and the temp file is then removed
                    // with its folder by the outer finally.
                    if (!FilesCompare.HashCompareFile(targetFileName, md5))
                    {
                        throw new InvalidOperationException(Lanlavik.FrameworkResources.Instance.GetString("Windows.Deployment.Deployment.ChecksumErrorMessage"));
                    }

                    // Computed after the checksum check so a patch name is never read from a
                    // corrupted file.
                    var packageFilePath =
                        GetLocalPackageName(
                            packageDescription,
                            targetFileName,
                            outDirectory);

                    if (File.Exists(packageFilePath))
                    {
                        Trace.Write(
                            string.Format(
                                CultureInfo.InvariantCulture,
                                "PackageRetrievalHelper.GetPackageByStream: Un fichier existe déjà à l'emplacement cible (emplacement finale). Le fichier existant sera supprimé avant déplacement du paquet téléchargé. Chemin du fichier existant: '{0}'.",
                                packageFilePath ?? "<valeur NULL>"));
                        File.Delete(packageFilePath);
                    }

                    // The file leaves the temp folder before the outer finally deletes that
                    // folder.
                    File.Move(targetFileName, packageFilePath);
                    return packageFilePath;
                }
                finally
                {
                    wait.Stop();
                    // Cleared after Stop so the local no longer refers to the stopped dialog.
                    wait = null;
                }
            }
            finally
            {
                // on libère le répertoire temporaire
                if (!string.IsNullOrEmpty(setupFileName))
                {
                    DirectoryHelper.Delete(setupFileName, true);
                }
            }
        }

        /// <summary>
        /// Méthode de récupération du package par protocole Streaming
        /// </summary>
        /// <param name="packageDescription">
        /// The package description.
        /// </param>
        /// <param name="targetFilePath">
        /// Le chemin du fichier cible.
        /// </param>
        /// <param name="wait">
        /// Objet wait pour la verification
        /// </param>
        private static string GetPackageByStreamCore(SetupDescriptionInfo packageDescription, string targetFilePath, Wait wait)
        {
            // The response is disposed when this method returns or throws, which also releases its
            // stream after the copy.
            using (var response = UpdaterServiceProxy.GetStreamResponse(packageDescription.FileLocationInfo, packageDescription.Description))
            {
                // A business result that is not a success is turned into a
                // PackageRetievalException carrying every violation message, which the caller's
                // retry loop catches like any other failure.
                if (!response.Br.IsSuccess)
                {
                    throw new PackageRetievalException(response.Br.GetAllViolationMessages());
                }

                // File.Create truncates any existing file, and the monitored stream is given the
                // expected size so it can report write progress against it.
                using (var fileStream = File.Create(targetFilePath))
                using (var monitoredStream = new Lanlavik.IO.MonitoredStream(fileStream, response.Size))
                {
                    // Each write raised by the monitored stream advances the Wait gauge through
                    // the handler built below.
                    monitoredStream.ProgressWrite += CreateHandler_MonitoredStream_ProgressWrite(wait);

                    StreamHelper.CopyStream(response.Stream, monitoredStream);
                }

                // Read after the file streams are disposed, so the file is fully flushed and
                // closed before the caller hashes it.
                return response.Checksum;
            }
        }

        /// <summary>
        /// Méthode de récupération du nom complet (avec le chemin complet).
        /// Pour le moment gère uniquement le cas des patchs
        /// </summary>
        /// <param name="packageDescription">
        /// La description du paquet.
        /// </param>
        /// <param name="packageFileName">
        /// Nom du fichier.
        /// </param>
        private static string GetLocalPackageName(SetupDescriptionInfo packageDescription, string packageFileName, string outDirectory)
        {
            // Stays empty when a patch file cannot be read, which makes this method return an
            // empty path.
            var executableName = string.Empty;

            // s'il s'agit d'un patch
            if (packageDescription.Description.PackageDataType == Lanlavik.Data.Deployment.SetupPackageType.PATCH)
            {
                // Patches take their name from the package contents; other package types always
                // use the fixed setup name.
                executableName = GetPatchPackageExecutableName(packageFileName, executableName);
            }
            else
            {
                executableName = DeploymentConst.SetupName;
            }

            // Empty unless an executable name was found; callers treat the empty result as no
            // resolvable name.
            var outFile = string.Empty;
            if (!string.IsNullOrEmpty(executableName))
            {
                // on concatene le chemin complet et le nom du fichier
                outFile = Path.Combine(outDirectory, executableName);
            }

            return outFile;
        }

        /// <summary>
        /// Récupération du nom du patch
        /// </summary>
        /// <param name="packageFileName">Nom du patch modifié (avec extension .patch)</param>
        /// <param name="executableName">Nom du patch réel (avec extension .exe)</param>        
        private static string GetPatchPackageExecutableName(string packageFileName, string executableName)
        {
            // A missing file or a failed read leaves executableName as passed in, which callers
            // pass as empty.
            if (File.Exists(packageFileName))
            {
                var success = LayerDescription.TryGetLayerDescriptionsFromPackage(
                    packageFileName,
                    out var currentLayer,
                    out var currentLayerStandardByNature);
                if (success)
                {
                    int minRevision = 0;
                    int maxRevision = 0;
                    // A readable package without either layer has nothing to name, so an empty
                    // string is returned after tracing the error.
                    if (currentLayer == null && currentLayerStandardByNature == null)
                    {
                        Trace.WriteLine(
                            string.Format(
                                CultureInfo.InvariantCulture,
                                "Une erreur s'est produite durant la lecture d'un patch : Celui-ci ne comporte aucun paquet {0}", packageFileName));
                        return string.Empty;
                    }

                    // With one layer present its own bounds are used; with both, the highest
                    // Revision and the lowest MinRevision across both are taken. Max and Min throw
                    // on an empty Patches collection, so every present layer must list at least
                    // one patch.
                    if (currentLayer == null)
                    {
                        maxRevision = currentLayerStandardByNature.Patches.Max(patch => patch.Revision);
                        minRevision = currentLayerStandardByNature.Patches.Min(patch => patch.MinRevision);
                    }
                    else if (currentLayerStandardByNature == null)
                    {
                        maxRevision = currentLayer.Patches.Max(patch => patch.Revision);
                        minRevision = currentLayer.Patches.Min(patch => patch.MinRevision);
                    }
                    else
                    {
                        maxRevision = Math.Max(
                            currentLayer.Patches.Max(patch => patch.Revision),
                            currentLayerStandardByNature.Patches.Max(patch => patch.Revision));
                        minRevision = Math.Min(
                            currentLayer.Patches.Min(patch => patch.MinRevision),
                            currentLayerStandardByNature.Patches.Min(patch => patch.MinRevision));
                    }

                    // When both layers exist the version and application come from currentLayer;
                    // ToString(3) keeps major.minor.build, for example 2.4.1.
                    var patchVersionString = (currentLayer ?? (LayerDescription)currentLayerStandardByNature).Version.ToString(3);
                    var patchApplicationString =
                        (currentLayer ?? (LayerDescription)currentLayerStandardByNature).Application;

                    executableName = string.Format(
                        CultureInfo.InvariantCulture,
                        "Patch_{0}_{1}.{2}_{3}.{4}.exe",
                        patchApplicationString,
                        patchVersionString,
                        minRevision,
                        patchVersionString,
                        maxRevision);

                }
            }

            return executableName;
        }

        /// <summary>
        /// Generer un nom de fichier temporaire et un dossier temporaire
        /// </summary>
        /// <param name="tempFolder">Nom du dossier temporaiire</param>
        /// <param name="tempPackageName">Nom du fichier temporaire</param>
        /// <param name="callingMethodName">Methode d'appel (pour la trace)</param>
        private static void GenerateTempFolderAndFileName(out string tempFolder, out string tempPackageName, string callingMethodName)
        {
            // The folder is created first so the unique file name can be chosen inside it; both
            // values go back through out parameters.
            tempFolder = CreateUniqueTempFolder();
            tempPackageName = GetTempPackageName(tempFolder);

            // The name is meant to be unique, but a leftover file is still deleted so the download
            // starts on an empty path.
            if (File.Exists(tempPackageName))
            {
                Trace.Write(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "PackageRetrievalHelper.{0}: Un fichier existe déjà à l'emplacement cible (fichier temporaire). Le fichier existant sera supprimé avant téléchargement du paquet. Chemin du fichier existant: '{1}'.",
                        callingMethodName,
                        tempPackageName ?? "<valeur NULL>"));
                File.Delete(tempPackageName);
            }
        }

        /// <summary>
        /// Records one duration metric per attempt, success or failure, under the Tools.Deployment
        /// namespace.
        /// </summary>
        private static void TrackDownloadDuration(SetupDescriptionInfo setupDescriptionInfo, string callingMethodName, double downloadDuration, int tryCount, bool isSuccess)
        {
            // Example: for GetPackageByStream a success gives
            // Tools.Deployment.GetPackageByStream.DownloadDuration and a failure gives
            // Tools.Deployment.GetPackageByStream.DurationBeforeFailure.
            var eventName = isSuccess ? $"Tools.Deployment.{callingMethodName}.DownloadDuration" : $"Tools.Deployment.{callingMethodName}.DurationBeforeFailure";

            const string Namespace = "Tools.Deployment";
            Trace.TrackMetric(
                eventName,
                downloadDuration,
                new TraceMetricParameters
                {
                    Namespace = Namespace,
                    Dimensions = new Dictionary<string, string> {
                        {"PackageDescriptionId",  setupDescriptionInfo.Description?.Id.HasValue == true ? setupDescriptionInfo.Description.Id.GetValueOrDefault().ToString() : "NULL" },
                        { "TryCount", tryCount.ToString(CultureInfo.InvariantCulture) },
                        { "ApplicationName", Lanlavik.Progiciel.ApplicationInformationHelper.GetApplicationName() },
                        { "Protocol", setupDescriptionInfo.FileLocationInfo?.Protocol.ToString()}
                    }
                });
        }

        /// <summary>
        /// Builds a human-readable message from the protocol, attempt count and seconds, then
        /// passes it to TraceEvent with status success.
        /// </summary>
        private static void TraceDownloadSuccess(string packageId, int retryCount, double downloadDuration, string protocol)
        {
            var eventParams = new TraceEventParameters();
            eventParams.Properties.Add("Message", "Download success via " + protocol + " for package " + packageId + " after " + retryCount.ToString(CultureInfo.InvariantCulture) + " tries; download duration " + downloadDuration.ToString(CultureInfo.InvariantCulture) + ".");
            TraceEvent(eventParams, packageId, retryCount, "success");
        }

        /// <summary>
        /// Attaches the last attempt's exception message and call stack so the final failure can be
        /// diagnosed from the event alone.
        /// </summary>
        private static void TraceDownloadFailed(string packageId, int retryCount, string protocol, Exception ex)
        {
            var eventParams = new TraceEventParameters();
            eventParams.Properties.Add("Message", "Download failed for package " + packageId + " after " + retryCount.ToString(CultureInfo.InvariantCulture) + " tries.");
            eventParams.Properties.Add("LastRetryException.CallStack", ex.StackTrace);
            eventParams.Properties.Add("LastRetryException.Message", ex.Message);
            eventParams.Properties.Add("Protocol", protocol);

            TraceEvent(eventParams, packageId, retryCount, "failed");
        }

        /// <summary>
        /// Adds the fields shared by both outcomes and sends the event; the event name is the same
        /// for both protocols, so the Protocol and Status properties tell them apart.
        /// </summary>
        private static void TraceEvent(TraceEventParameters eventParams, string packageId, int retryCount, string status)
        {
            eventParams.Properties.Add("Status", status);
            eventParams.Properties.Add("PackageId", packageId);
            eventParams.Properties.Add("RetryCount", retryCount.ToString(CultureInfo.InvariantCulture));

            Trace.TrackEvent("Tools.PackageRetrievalHelper.GetPackageByStream", eventParams);
        }
        /// <summary>
        /// Captures the Wait instance in a closure so the stream's write events can drive that
        /// dialog without it being stored elsewhere.
        /// </summary>
        private static EventHandler<WriteEventArgs> CreateHandler_MonitoredStream_ProgressWrite(Wait wait)
        {
            return new EventHandler<WriteEventArgs>(
                (sender, e) =>
                {
                    // Refreshes the status text only while GetPackageFileLocal has set the shared
                    // field.
                    if (_packageDescriptionInfo != null)
                    {
                        wait.Status = GetDownloadingText(_packageDescriptionInfo);
                    }

                    wait.ProgressOne();
                });
        }

        private static string GetDownloadingText(SetupDescriptionInfo package)
        {
            // Patches and all other package types get different localized status texts, chosen by
            // the same PATCH test used for naming.
            return package.Description.PackageDataType == Lanlavik.Data.Deployment.SetupPackageType.PATCH
                       ? Lanlavik.FrameworkResources.Instance.GetString("Windows.Deployment.Deployment.PatchDownloading")
                       : Lanlavik.FrameworkResources.Instance.GetString("Windows.Deployment.Deployment.SetupDownloading");
        }
        /// <summary>
        /// Genere le nom du fichier temporaire.
        /// </summary>
        /// <returns>le chemin du fichier.</returns>
        private static string GetTempPackageName(string directory)
        {
            // The name is built from the fixed temp file constant and made unique within the given
            // directory.
            return FileUtils.GetUniqueFileName(directory, DeploymentConst.TempFilename);
        }
        /// <summary>
        /// Crée un répertoire temporaire pour le repertoire de mise à jour temporaire.
        /// </summary>
        /// <returns>le chemin du répertoire créé.</returns>
        private static string CreateUniqueTempFolder()
        {
            // Each download gets its own folder, which the caller deletes recursively when it
            // finishes.
            return DirectoryHelper.CreateUniqueTempDirectory();
        }
        internal static string GetExtractFolder()
        {
            // Combines the application parameters directory with the last-setup folder name;
            // nothing is created on disk.
            return Path.Combine(ParamsFolder, DeploymentConst.LastSetupDirectory);
        }

        internal static string GetBackupExtractFolder()
        {
            // Same base directory as GetExtractFolder but with the backup folder name.
            return Path.Combine(ParamsFolder, DeploymentConst.LastSetupDirectoryBackup);
        }
    }
}
