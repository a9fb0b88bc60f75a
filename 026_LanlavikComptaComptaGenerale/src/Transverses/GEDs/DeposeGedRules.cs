using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.IO;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.GEDs
{
    public static class DeposeGedRules
    {
        /// <summary>
        /// Cette méthode permet d'écrire le stream envoyé sous forme de fichier physique au path passé en paramètre.
        /// Elle se charge notamment de vérifier l'état du fichier à l'emplacement souhaité pour écrire le flux et permet également de tester l'existence du répertoire de dépose.
        /// </summary>
        /// <param name="stream">Le flux qui correspondra à un document PDF</param>
        /// <param name="pathFile">Le chemin d'accès au document PDF qui sera envoyé en GED</param>
        public static BusinessResult StreamToFile(Stream stream, string pathFile)
        {
            BusinessResult result = new BusinessResult();
            // Trimming comes first so that a path of only blanks is reported as empty.
            pathFile = pathFile.Trim();
            if (string.IsNullOrEmpty(pathFile))
            {
                result.Violations.Add(
                    BusinessErrorKindsCompta.Ged.EmplacementFichierPourReceptionVide,
                    BusinessViolationLevel.Error,
                    BusinessErrorResCompta.Ged.EmplacementFichierPourReceptionVide);
                return result;
            }

            FileInfo fileInfo = new FileInfo(pathFile);
            if (fileInfo.Exists && fileInfo.IsReadOnly)
            {
                result.Violations.Add(
                    BusinessErrorKindsCompta.Ged.EmplacementFichierPourReceptionExisteDejaAvecFichierEnLectureSeul,
                    BusinessViolationLevel.Error,
                    BusinessErrorResCompta.Ged.EmplacementFichierPourReceptionExisteDejaAvecFichierEnLectureSeul,
                    fileInfo.FullName
                    );
                return result;
            }

            // The folder is not created. A missing folder is reported with its full name.
            if (!fileInfo.Directory.Exists)
            {
                result.Violations.Add(
                    BusinessErrorKindsCompta.Ged.EmplacementRepertoirePourReceptionInexistant,
                    BusinessViolationLevel.Error,
                    BusinessErrorResCompta.Ged.EmplacementRepertoirePourReceptionInexistant,
                    fileInfo.Directory.FullName
                    );
                return result;
            }

            try
            {
                // The existing file is removed first. FileMode.Create then writes a new file
                // rather than overwriting part of the old one.
                File.Delete(pathFile);
                using (FileStream fileStream = new FileStream(pathFile, FileMode.Create))
                {
                    // With a null stream an empty file is still written.
                    if (stream != null)
                    {
                        // Rewinds so the whole stream is copied even if it was read before. This
                        // needs a seekable stream.
                        stream.Seek(0, SeekOrigin.Begin);
                        StreamHelper.CopyStream(stream, fileStream);
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                result.Violations.Add(
                    BusinessErrorKindsCompta.Ged.EnregistrementFichierImpossible,
                    BusinessViolationLevel.Error,
                    BusinessErrorResCompta.Ged.EnregistrementFichierImpossible,
                    fileInfo.FullName, ex.Message);
            }

            return result;
        } // End
    }
}
