/*
 * Rebuilds a zipped patch package as a self-extracting package flagged as generated, and downloads
 * files over HTTP with progress reporting and a hash check. TransformPatchAsGenerated copies the
 * package descriptor with IsGenerated set and extracts the zip into a sibling ".tmp" folder. While
 * extracting, it reads the stub settings file into execution infos and drops model entries, then
 * passes the folder to CreateAutoExtractiblePackage, keeping a ".save" copy of the original for
 * restoring. DirectDownloaderForHttps runs the transfer on a pool task while the caller's thread
 * polls lock-guarded progress and completion flags and feeds them to a Wait object, then checks
 * the file against the server's FileHash header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Net;
using System.Security;
using System.Diagnostics;
using System.Windows;
using System.Net.Http;
using System.IO.Compression;
using System.Linq;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using Lanlavik.Diagnostics;
using Lanlavik.Data.Package;

using Lanlavik.IO;

namespace Lanlavik.Progiciel.Deployment
{
    public static class DeploymentUtils
    {
        /// <summary>
        /// Returns whatever CreateAutoExtractiblePackage returned, which is true when it built the
        /// package, or false if an exception escaped before that call finished.
        /// </summary>
        public static bool TransformPatchAsGenerated(String patchPackageFileName)
        {
            bool errorOccured = false;
            try
            {
                FileSystemInfo packageFileSystemInfo = new FileInfo(patchPackageFileName);

                // Only these descriptor fields are carried over into the fresh description; any
                // other field keeps the default of a new SetupDescription.
                SetupDescription initialDescriptor = SetupPackageHelper.GetDescription(patchPackageFileName);
                SetupDescription description = new SetupDescription();
                description.Id = initialDescriptor.Id;
                description.PackageDataType = initialDescriptor.PackageDataType;
                description.FullSetup = initialDescriptor.FullSetup;
                description.Platform = initialDescriptor.Platform;
                description.UpdateType = initialDescriptor.UpdateType;
                description.Version = initialDescriptor.Version;
                description.Title = initialDescriptor.Title;
                description.ApplicationName = initialDescriptor.ApplicationName;
                description.IsGenerated = true;
                // The working folder sits next to the package, so "patch.zip" extracts into
                // "patch.zip.tmp".
                var tempExtractedPackage = new DirectoryInfo(packageFileSystemInfo.FullName + ".tmp");
                PackageExecutionInfos setupProviderInfos = new PackageExecutionInfos();

                if (tempExtractedPackage.Exists)
                {
                    // A leftover folder from an earlier run is cleared first; if the helper
                    // reports failure, the code waits one second and retries with the framework
                    // delete, which throws if it still fails.
                    if(!Lanlavik.IO.DirectoryHelper.Delete(tempExtractedPackage.FullName, true))
                    {
                        System.Threading.Thread.Sleep(1000);
                        tempExtractedPackage.Delete(recursive: true);
                    }
                }
                // Refresh is needed because DirectoryInfo caches Exists, which would otherwise
                // still report the state from before the delete.
                tempExtractedPackage.Refresh();
                if (!tempExtractedPackage.Exists)
                {
                    tempExtractedPackage.Create();
                }


                using (var archive = ZipFile.OpenRead(patchPackageFileName))
                {
                    foreach (var entry in archive.Entries)
                    {
                        // The stub settings entry is parsed rather than extracted; its key/value
                        // lines become the execution infos given to the new package.
                        if (entry.Name.Contains("NativeSelfExtractorStub.ini"))
                        {
                            using (StreamReader reader = new StreamReader(entry.Open()))
                            {
                                var lines = new List<String>();
                                var nextLine = reader.ReadLine();
                                // Reading stops at the first empty line or end of stream, so
                                // settings after a blank line are ignored.
                                while (!String.IsNullOrEmpty(nextLine))
                                {
                                    lines.Add(nextLine);
                                    nextLine = reader.ReadLine();
                                }
                                foreach (String line in lines)
                                {
                                    try
                                    {
                                        // Keys are trimmed and compared case-insensitively, but
                                        // values are kept untrimmed, and only the text between the
                                        // first and second '=' is used. A line with no '=' throws
                                        // on index 1, and the empty catch then skips it.
                                        var lineInfos = line.Split(new char[] {'=' });
                                        if (lineInfos[0].Trim().Equals("applicationdescription", StringComparison.OrdinalIgnoreCase))
                                        {
                                            setupProviderInfos.ApplicationDescription = lineInfos[1];
                                        }
                                        if (lineInfos[0].Trim().Equals("command", StringComparison.OrdinalIgnoreCase))
                                        {
                                            setupProviderInfos.CommandLine = lineInfos[1];
                                        }
                                        if (lineInfos[0].Trim().Equals("version", StringComparison.OrdinalIgnoreCase))
                                        {
                                            setupProviderInfos.Version = lineInfos[1];
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            continue;
                        }
                        // Entries whose names contain either model marker are left out of the
                        // rebuilt content.
                        if (entry.Name.Contains("DescriptionModel") || entry.Name.Contains("SLModel"))
                        {
                            continue;
                        }
                        // Entries are extracted flat by file name into the working folder, without
                        // their archive subfolders and without overwrite, so two entries with the
                        // same name make this throw.
                        entry.ExtractToFile(Path.Combine(tempExtractedPackage.FullName, entry.Name));
                    }
                }
                // The original is kept as ".save" and then removed, so the new package can be
                // written under the same name.
                File.Copy(patchPackageFileName, patchPackageFileName + ".save", overwrite: true);
                File.Delete(patchPackageFileName);
                String PackagePath;
                String hashFilePackage;
                errorOccured = CreateAutoExtractiblePackage(tempExtractedPackage.FullName, patchPackageFileName, description, setupProviderInfos, true, out PackagePath, out hashFilePackage);
                // The working folder is removed whether or not package creation succeeded.
                tempExtractedPackage.Delete(recursive: true);
                // When creation returned false, the saved original is copied back onto the package
                // name; this copy does not overwrite, so it throws if a file already exists there.
                if (!errorOccured)
                {
                    File.Copy(patchPackageFileName + ".save", patchPackageFileName);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                System.Diagnostics.Trace.WriteLine(e.Message);
                // On any exception the saved original is restored over whatever is at the package
                // path.
                if (File.Exists(patchPackageFileName + ".save"))
                {
                    File.Copy(patchPackageFileName + ".save", patchPackageFileName, overwrite: true);
                }
            }
            finally
            {
                // The ".save" copy is always removed afterwards, whether or not it was restored.
                File.Delete(patchPackageFileName + ".save");
            }
            return errorOccured;
        }



        /// <summary>
        /// Reports failure through the return value and errMessage rather than by throwing, and
        /// fills hashFilePackage only after the package was written.
        /// </summary>
        private static Boolean CreateAutoExtractiblePackage(String directoryPath, String packagePathFileName, SetupDescription description, PackageExecutionInfos setupProviderInfos, Boolean appMustHaveAccountRights, out String hashFilePackage, out String errMessage)
        {
            var creationSuccess = true;

            var directoryInfo = new DirectoryInfo(directoryPath);
            hashFilePackage = null;
            errMessage = null;

            if (!directoryInfo.Exists)
            {
                errMessage = "Content path does not exists. Cannot create package.";
                return false;
            }

            try
            {
                string selfExtractorFileName = null;
                // Candidate stub files come from the executing assembly's folder followed by the
                // folder that PathUtils reports, so the first folder wins when both hold the stub.
                var fileNames = Directory.GetFiles(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).Concat(Directory.GetFiles(PathUtils.GetCurrentAssemblyPath()));
                foreach (string fileName in fileNames)
                {
                    // The flag chooses which stub executable is searched for; the two names are
                    // never mixed.
                    if (appMustHaveAccountRights)
                    {
                        if (string.Equals(Path.GetFileName(fileName), "NativeSelfExtractorStubHighest.exe", StringComparison.OrdinalIgnoreCase))
                        {
                            selfExtractorFileName = fileName;
                            break;
                        }
                    }
                    else
                    {
                        if (string.Equals(Path.GetFileName(fileName), "NativeSelfExtractorStub.exe", StringComparison.OrdinalIgnoreCase))
                        {
                            selfExtractorFileName = fileName;
                            break;
                        }
                    }
                }
                if (String.IsNullOrEmpty(selfExtractorFileName))
                {
                    // This exception is caught below, so the caller sees false with this text in
                    // errMessage.
                    throw new ArgumentException("Aucun fichier de code auto-extractible n'a été trouvé.");
                }

                SetupPackageHelper.CreatePackage(description, directoryPath, packagePathFileName, selfExtractorFileName, setupProviderInfos);
                hashFilePackage = Lanlavik.IO.FilesCompare.GenerateHashKey(packagePathFileName);
            }
            catch (Exception e)
            {
                creationSuccess = false;
                errMessage = e.Message;
            }

            return creationSuccess;
        }
    }

    /// <summary>
    /// Raised by DownloadSynchronously when the downloaded file's hash does not match the FileHash
    /// header value.
    /// </summary>
    public class ChecksumException : Exception
    {
        public ChecksumException(string message) :base(message)
        {
        }
    }

    /// <summary>
    /// Shared state between the download task and the polling thread goes through _lock. Checksum
    /// and Exception are written by the task before Finished becomes true and are read only after
    /// the poll sees it true.
    /// </summary>
    class DirectDownloaderForHttps
    {
        readonly object _lock = new object();
        private int _progress = 0;
        bool _finished = false;

        int Progress
        {
            get { lock (_lock) { return _progress; } }
            set { lock (_lock) { _progress = value; } }
        }
        bool Finished
        {
            get { lock (_lock) { return _finished; } }
            set { lock (_lock) { _finished = value; } }
        }

        string Checksum
        {
            get;
            set;
        }
        Exception Exception
        {
            get;
            set;
        }

        /// <summary>
        /// Private, so instances are created only through DownloadSynchronously.
        /// </summary>
        DirectDownloaderForHttps()
        {
            // Ensure safe state
            _progress = 0;
            _finished = false;
        }

        /// <summary>
        /// Blocks until the transfer ends, then rethrows any captured failure, a missing FileHash
        /// header included, before checking the file hash.
        /// </summary>
        public static void DownloadSynchronously(Uri requestUri, string destinationFile, Wait wait)
        {
            DirectDownloaderForHttps downloader = new DirectDownloaderForHttps();

            downloader.DownloadWithProgressReporting(requestUri, destinationFile, wait);

            if (downloader.Exception != null)
            {
                throw downloader.Exception;
            }
            if (!FilesCompare.HashCompareFile(destinationFile, downloader.Checksum))
            {
                throw new ChecksumException(FrameworkResources.Instance.GetString("Windows.Deployment.Deployment.ChecksumErrorMessage"));
            }
        }

        /// <summary>
        /// The file stream stays open until the poll loop sees Finished, so the background copy
        /// never writes to a disposed stream.
        /// </summary>
        void DownloadWithProgressReporting(Uri requestUri, string destinationFile, Wait wait)
        {
            using (var fs = new FileStream(destinationFile, FileMode.Create))
            {
                // Starting at -1 makes the first observed value, even 0, be pushed to the Wait
                // object.
                var progress = -1;
                System.Threading.Tasks.Task.Run(async () =>
                {
                    await DownloadAsync(requestUri, fs);
                });

                // Polls every 50 ms and updates the Wait position only when the percentage
                // changed; the final position is forced to 100 even after a failure.
                while (!Finished)
                {
                    if (Progress != progress)
                    {
                        progress = Progress;
                        wait.Position = Progress;
                    }
                    System.Threading.Thread.Sleep(50);
                }
                wait.Position = 100;
            }
        }

        async System.Threading.Tasks.Task DownloadAsync(Uri requestUri, Stream destination)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // Send the request and wait for the headers only. Useful when 
                    // we have a big file as we don't want to transfer its content untill
                    // it really writes its contents to our stream.
                    using (var response = await client.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
                    {
                        // A missing Content-Length becomes 0, which keeps reported progress at 0
                        // during the copy.
                        long contentLength = response.Content.Headers.ContentLength.GetValueOrDefault();

                        var hasHeader = response.Headers.TryGetValues("FileHash", out IEnumerable<string> checksum);

                        if (hasHeader && checksum != null && checksum.Any())
                        {
                            Checksum = checksum.First();
                        }
                        else
                        {
                            // Caught below like any other failure, so it reaches the caller
                            // through the Exception property.
                            throw new WebException("Le header FileHash n'a pas été envoyé avec le fichier en téléchargeant le paquet " + requestUri.AbsoluteUri);
                        }

                        using (Stream download = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                        {
                            await CopyToWithProgressReportingAsync(
                                                        download,
                                                        destination,
                                                        4096,
                                                        contentLength).ConfigureAwait(false);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Exception = e;
                Lanlavik.Diagnostics.Trace.Write(e, "DirectDownloaderForHttps.DownloadAsync: Exception downloading: " + requestUri.OriginalString);
            }
            finally
            {
                // Set in finally so the polling loop always ends, whether the download succeeded
                // or failed.
                Finished = true;
            }
        }

        async System.Threading.Tasks.Task CopyToWithProgressReportingAsync(Stream source, Stream destination, int bufferSize, double contentLength)
        {
            // An unreadable source or unwritable destination is also reported as
            // ArgumentNullException.
            if (source == null || !source.CanRead)
                throw new ArgumentNullException("source");
            if (destination == null || !destination.CanWrite)
                throw new ArgumentNullException("destination");
            byte[] buffer = new byte[bufferSize];
            long totalBytesRead = 0;
            int bytesRead;
            int previousPercent = 0;

            while ((bytesRead = await source.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) != 0)
            {
                // Write directly to destination.
                await destination.WriteAsync(buffer, 0, bytesRead).ConfigureAwait(false);

                totalBytesRead += bytesRead;
                // contentLength is a double, so the division is fractional: with 10000 bytes and
                // 4096-byte reads, totals 4096, 8192 and 10000 give 40, 81 and 100 percent.
                var progressFraction = contentLength == 0 ? 0 : (totalBytesRead / contentLength);

                var currentPercent = (int)(progressFraction * 100);

                // Progress is written only when the whole percentage changes, limiting lock
                // traffic to at most about one update per percent.
                if (previousPercent != currentPercent)
                {
                    previousPercent = currentPercent;
                    Progress = currentPercent;
                }
            }
        }
    }
}
