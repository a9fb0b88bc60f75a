/*
 * Prepares and tidies the folders used to send invoice files. It checks that a root directory is
 * writable, then creates one subdirectory per folder code. It selects the files that are ready to
 * send: allowed extension, size window, not written recently and not locked. It moves every other
 * file, and duplicates, into an Archive subfolder through MoveAndRename. File-system failures are
 * gathered into BusinessResult errors instead of being thrown, and the static helpers at the end
 * classify and reword those results for reporting. Only file selection and the cleanup use
 * instance state, namely the quiet-period minutes and the report rules given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures
{
    public class TransfertFacturesRules
    {
        /// <summary>
        /// These are glob patterns passed to Directory.GetFiles. CleanContentUnAuthorized strips
        /// the "*" from each one and compares the remaining extension case-insensitively.
        /// </summary>
        public static readonly string[] AuthorizedExtension = { "*.pdf", "*.tif", "*.tiff", "*.jpg", "*.jpeg", "*.png" };
        /// <summary>
        /// Name of the subfolder created under a scanned folder, which receives both unauthorized
        /// files and duplicates.
        /// </summary>
        public static readonly string ArchivedFileDirectory = "Archive";
        /// <summary>
        /// Default quiet period, used by the one-argument constructor.
        /// </summary>
        public static readonly int TotalMinuteLastModification = 2;

        private readonly IReportRules _reportRules;
        /// <summary>
        /// Minutes a file must stay unwritten before it can be sent. With 2, a file last written 90
        /// seconds ago is skipped now and picked up on a later pass.
        /// </summary>
        private readonly int _totalMinuteLastModification;

        public TransfertFacturesRules(IReportRules reportRules, int totalMinuteLastModification)
        {
            _reportRules = reportRules;
            _totalMinuteLastModification = totalMinuteLastModification;
        }

        public TransfertFacturesRules(IReportRules reportRules) : this(reportRules,
            TotalMinuteLastModification)
        {
        }

        /// <summary>
        /// When the writability check fails, this returns that error and creates nothing. Otherwise
        /// it creates each missing subdirectory and leaves existing ones untouched. A null or empty
        /// code list only runs the check.
        /// </summary>
        public static BusinessResult UpdateFolderDirectories(string directoryPath, IEnumerable<string> foldersCode)
        {
            var br = new BusinessResult();

            br.Merge(CheckIfDirectoryIsWritable(directoryPath));
            if (!br.IsSuccess)
            {
                return br;
            }

            if (foldersCode.IsNotNullOrEmpty())
            {
                foreach (var folderCode in foldersCode)
                {
                    var directory = SecurePath.SecureCombine(directoryPath, folderCode);
                    if (!System.IO.Directory.Exists(directory))
                        System.IO.Directory.CreateDirectory(directory);
                }
            }

            return br;
        }

        /// <summary>
        /// Probes write access by creating a timestamped file opened with DeleteOnClose, so the
        /// file is removed as soon as its handle is disposed. Any exception becomes an
        /// UnauthorizedAccessError, and a missing directory gives a NotExistsError instead.
        /// </summary>
        public static BusinessResult CheckIfDirectoryIsWritable(string directory)
        {
            var br = new BusinessResult();
            if (System.IO.Directory.Exists(directory))
            {
                var filepath = SecurePath.SecureCombine(directory,
                    "WritableAccess_" + DateTime.Now.ToString("yyyyMMdd-hhmmssfff") + ".txt");
                try
                {
                    using (File.Create(filepath, 1, FileOptions.DeleteOnClose))
                    {
                    }
                }
                catch
                {
                    br.AddError(BusinessErrorKinds.IORef.UnauthorizedAccessError,
                        "ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures.ElreNexTransfertFactures.RepertoireInaccessible",
                        directory);
                }
            }
            else
            {
                br.AddError(BusinessErrorKinds.IORef.NotExistsError,
                    "ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures.ElreNexTransfertFactures.RepertoireInexistant",
                    directory);
            }

            return br;
        }

        /// <summary>
        /// Returns full paths of top-level files that pass every filter. Each file is opened once
        /// more for the lock test.
        /// </summary>
        public List<string> GetAuthorizedFilesToSend(string directoryFolderPath)
        {
            // Opening with FileShare.None fails with IOException while another process holds the
            // file open, so that file counts as in use and waits for a later run.
            Func<string, bool> isFileInUse = (file) =>
            {
                try
                {
                    using (FileStream fileStream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        fileStream.Close();
                    }

                    return false;
                }
                catch (IOException)
                {
                    return true;
                }
            };


            // The clock is read once, so every file's age is measured against the same instant.
            // The size filters keep files from 513 bytes up to 209,715,200 bytes inclusive; 512
            // bytes is exactly 0.5 KB and fails the strict test.
            var dateTimeNow = DateTime.Now;
            // Patterns are applied one by one, so a file matching two patterns is kept only
            // once. The search is not recursive, so the Archive folder is excluded.
            var listOfFiles = AuthorizedExtension.SelectMany(ext => Directory.GetFiles(directoryFolderPath, ext))
                .Distinct()
                .Where(file => !Path.GetFileName(file).StartsWith(".")) //not hidden windows files
                .Where(file => new FileInfo(file).Length / 1024.0 > 0.5) //not file under 0.5 KB
                .Where(file => new FileInfo(file).Length <= 200 * 1024 * 1024) //not file over 200 MB
                .Where(file =>
                    dateTimeNow.Subtract(System.IO.File.GetLastWriteTime(file)).TotalMinutes >=
                    _totalMinuteLastModification)
                .Where(file => !isFileInUse(file))
                .ToList();

            return listOfFiles;
        }

        /// <summary>
        /// Moves each top-level file whose extension is not authorized into Archive. It stops at
        /// the first failed move, and files already moved stay moved. A report line with the count
        /// is added whenever at least one file moved, even if a later move failed.
        /// </summary>
        public BusinessResult CleanContentUnAuthorized(string directoryFolderPath, Dossier folder,
            TreatmentReport report)
        {
            BusinessResult br = new BusinessResult();
            var iFile = 0;

            // Path.GetExtension keeps the dot, so "scan.PDF" matches ".pdf". A file with no
            // extension yields "", matches nothing and is treated as unauthorized.
            var filesUnAuthorized = Directory.EnumerateFiles(directoryFolderPath)
                .Where(file => !AuthorizedExtension.Any((ext) =>
                    Path.GetExtension(file).EndsWith(ext.Replace("*", ""), StringComparison.OrdinalIgnoreCase)));

            if (filesUnAuthorized.IsNullOrEmpty())
            {
                return br;
            }

            var destArchive = SecurePath.SecureCombine(directoryFolderPath, ArchivedFileDirectory);
            // CreateDirectory does nothing when Archive already exists.
            System.IO.Directory.CreateDirectory(destArchive);

            // Sorting gives a repeatable order, so a failure always stops the run at the same
            // file.
            foreach (var filePath in filesUnAuthorized.OrderBy(o => o))
            {
                br.Merge(MoveAndRename(folder, filePath, destArchive));
                if (!br.IsSuccess)
                {
                    break;
                }

                iFile++;
            }

            if (iFile > 0)
            {
                br.Merge(_reportRules.Complete(report,
                    ApplicationResources.Instance.GetString(
                        "ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures.ElreNexTransfertFactures.RapportNombreFichierDeplaces",
                        folder.Code, iFile)));
            }

            return br;
        }

        /// <summary>
        /// Builds the target name from the source name plus the optional suffix. If that name is
        /// already taken in the destination, a timestamp is appended as well: with suffix
        /// "_doublon", "a.pdf" becomes "a_doublon.pdf", or "a_doublon_" followed by the
        /// yyyy-MM-dd_HH-mm-ss-fff stamp on a clash. Any exception becomes an ErreurInattendue
        /// naming the folder code and the file.
        /// </summary>
        private static BusinessResult MoveAndRename(Dossier folder, string filePath, string newLocation,
            string suffixe = null)
        {
            BusinessResult br = new BusinessResult();

            try
            {
                var newFilePath = AddSuffix(filePath, suffixe);
                var destPath = SecurePath.SecureCombine(newLocation, Path.GetFileName(newFilePath));
                //s'il existe déjà le fichier dans le répertoire finale on le renomme
                if (System.IO.File.Exists(destPath))
                {
                    // The stamp is to the millisecond; if even that name exists, File.Move throws
                    // and the catch below reports it.
                    newFilePath = AddSuffix(newFilePath, string.Format("_{0:yyyy-MM-dd_HH-mm-ss-fff}", DateTime.Now));
                    
                    var newDestPath = SecurePath.SecureCombine(newLocation, Path.GetFileName(newFilePath));
                    File.Move(filePath, newDestPath);
                }
                else
                {
                    File.Move(filePath, destPath);
                }
            }
            catch (AggregateException ae)
            {
                // The inner messages are concatenated with no separator.
                StringBuilder messageException = new StringBuilder();
                ae.InnerExceptions.ForEach(e => { messageException.Append(e.Message); });
                var message = ApplicationResources.Instance.GetString(
                    "ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures.ElreNexTransfertFactures.RapportFichierDeplaceError",
                    folder.Code, filePath, messageException.ToString());
                br.AddError(COBusinessErrorKinds.ErreurInattendue, message);
            }
            catch (Exception e)
            {
                var message = ApplicationResources.Instance.GetString(
                    "ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures.ElreNexTransfertFactures.RapportFichierDeplaceError",
                    folder.Code, filePath, e.Message);
                br.AddError(COBusinessErrorKinds.ErreurInattendue, message);
            }

            return br;
        }

        /// <summary>
        /// Inserts the suffix between the name and the extension and keeps the directory. For
        /// example, "C:\in\a.pdf" with "_x" gives "C:\in\a_x.pdf", and a null suffix returns the
        /// path recombined unchanged.
        /// </summary>
        private static string AddSuffix(string filePath, string suffixe)
        {
            string directoryName = Path.GetDirectoryName(filePath);
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(filePath);
            string extension = Path.GetExtension(filePath);
            if (suffixe.IsNotNullOrEmpty())
            {
                fileNameWithoutExtension += suffixe;
            }

            string fileName = fileNameWithoutExtension + extension;
            return SecurePath.SecureCombine(directoryName, fileName);
        }

        /// <summary>
        /// Always uses the "_doublon" suffix, so archived duplicates stay distinguishable from
        /// unauthorized files moved by the cleanup.
        /// </summary>
        public static BusinessResult MoveDuplicateToArchive(Dossier folder, string directoryFolderPath, string filePath)
        {
            BusinessResult br = new BusinessResult();

            var destArchive = SecurePath.SecureCombine(directoryFolderPath, ArchivedFileDirectory);
            System.IO.Directory.CreateDirectory(destArchive);

            br.Merge(MoveAndRename(folder, filePath, destArchive, "_doublon"));

            return br;
        }

        public static bool IsErrorFolderNotFound(BusinessResult br)
        {
            // True only for exactly one violation of this kind. A result holding this kind plus
            // any other error returns false.
            return br.Violations.Count == 1 &&
                   br.Violations[0].ErrorKind == COBusinessErrorKinds.Echanges.ElreNex.ErreurDossierInconnu;
        }

        public static bool IsErrorDuplicateFile(BusinessResult br)
        {
            return br.Violations.Count == 1 &&
                   br.Violations[0].ErrorKind == COBusinessErrorKinds.Echanges.ElreNex.ErrorDuplicateFile;
        }


        /// <summary>
        /// Rewrites each violation into a report-ready message, and returns an empty, successful
        /// result when br succeeded. For an unknown folder, the message embeds the current time and
        /// all of br's messages, so several such violations each repeat that full text. For a
        /// duplicate, it names the file and the Archive path. Other kinds are copied unchanged.
        /// </summary>
        public static BusinessResult CompleteMessageBr(BusinessResult br, string folderCode, string directoryFolderPath,
            string file)
        {
            BusinessResult brComplete = new BusinessResult();
            if (!br.IsSuccess)
            {
                foreach (BusinessViolation br1 in br.Violations)
                {
                    if (br1.ErrorKind == COBusinessErrorKinds.Echanges.ElreNex.ErreurDossierInconnu)
                    {
                        brComplete.AddError(COBusinessErrorKinds.Echanges.ElreNex.ErreurDossierInconnu,
                            "ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures.ElreNexTransfertFactures.ErrorFolderNotFound",
                            folderCode, DateTime.Now.ToString("HH:mm:ss"),
                            br.GetAllViolationMessages());
                    }
                    else if (br1.ErrorKind == COBusinessErrorKinds.Echanges.ElreNex.ErrorDuplicateFile)
                    {
                        brComplete.AddError(COBusinessErrorKinds.Echanges.ElreNex.ErrorDuplicateFile,
                            "ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures.ElreNexTransfertFactures.ErrorDuplicateFile",
                            folderCode, Path.GetFileName(file),
                            SecurePath.SecureCombine(directoryFolderPath, ArchivedFileDirectory));
                    }
                    else
                    {
                        brComplete.AddError(br1.ErrorKind, br1.Message);
                    }
                }
            }

            return brComplete;
        }
    }
}
