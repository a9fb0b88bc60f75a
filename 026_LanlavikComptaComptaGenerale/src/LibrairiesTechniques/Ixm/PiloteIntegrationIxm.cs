using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Ionic.Zip;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Ixm
{
    /// <summary>
    /// Fournit les fonctions nécessaires au pilotage de l'intégration des fichiers ixm
    /// </summary>
    public class PiloteIntegrationIxm
    {
        /// <summary>
        /// Ce prédicat fournit la valeur par défaut du nom de fichier lié à l'intégration ixm
        /// </summary>
        private const string _fichierIntegration = "fichierimportxml.txt";

        /// <summary>
        /// Ce prédicat fournit la valeur par défaut à partir de laquelle on pourra composer le nom de répertoire de décompression des fichiers (champ ixmProperty)
        /// </summary>
        private const string _patternRepertoireDecompression = @"ixm_{0:yyyy-MM-dd_hh-mm-ss-tt}\";

        /// <summary>
        /// Permet d'accéder aux fonctions d'intégration de fichier ixm déjà decompressé
        /// </summary>
        private readonly IIntegrateurIxm _integrateur;

        /// <summary>
        /// Initialise une nouvelle instance de la classe PiloteIntegrationIxm
        /// </summary>
        /// <param name="integrateur">L'intégrateur de fichiers ixm</param>
        public PiloteIntegrationIxm(IIntegrateurIxm integrateur)
        {
            // No null check here, unlike Integrer's stream argument; a null integrator only fails
            // at integration time.
            _integrateur = integrateur;
        }

        /// <summary>
        /// Permet de supprimer le repertoire de de compression des fichiers ixm ainsi que son contenu
        /// </summary>
        /// <param name="repertoire">Représente le nom de répertoire de décompression des fichiers</param>
        private static void SupprimerRepertoire(string repertoire)
        {
            // Suppression du repertoire s'il existe
            if (Directory.Exists(repertoire))
            {
                // Recursive delete: the directory and all extracted files go.
                Directory.Delete(repertoire, true);
            }
        }

        /// <summary>
        /// Permet de générer un répertoire temporaire pour accueillir la décompression des fichiers ixm
        /// </summary>
        /// <returns>Représente le nom du répertoire de décompression des fichiers ixm</returns>
        private static string ObtenirRepertoireDecompression()
        {
            // The name is built from the current time to the second; two imports within the same
            // second share one directory. The hh-tt pattern gives a 12-hour clock with an AM/PM
            // marker under the current culture.
            return string.Format(
                    CultureInfo.CurrentCulture,
                    Path.GetTempPath() + _patternRepertoireDecompression,
                    DateTime.Now);
        }

        /// <summary>
        /// Permet de décompresser un fichier ixm au format zip dans un répertoire temporaire
        /// </summary>
        /// <param name="streamIxm">Représente le fichier ixm sous forme de stream en entrée</param>
        /// <returns>Représente le répertoire dans lequel se trouve les fichiers décompressés</returns>
        private static string DecompresserFichierIxm(Stream streamIxm)
        {
            // Rewinds the stream so a stream already read by the caller is unpacked from its
            // start; the stream must be seekable.
            streamIxm.Seek(0, SeekOrigin.Begin);
            string repertoire = ObtenirRepertoireDecompression();
            ZipFile zipFile = ZipFile.Read(streamIxm);
            // Entries are checked before any extraction, so an archive with one bad entry writes
            // nothing to disk.
            VerifierEntreesArchive(zipFile, repertoire);
            zipFile.ExtractAll(repertoire);
            return repertoire;
        }

        /// <summary>
        /// Vérifie que chaque entrée de l'archive se décompresse à l'intérieur du répertoire de décompression
        /// </summary>
        /// <param name="zipFile">L'archive ixm</param>
        /// <param name="repertoire">Le répertoire de décompression</param>
        private static void VerifierEntreesArchive(ZipFile zipFile, string repertoire)
        {
            string racine = Path.GetFullPath(repertoire);
            // A trailing separator is forced so a sibling such as ixm_x2 cannot pass the prefix
            // test for ixm_x.
            if (!racine.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                racine += Path.DirectorySeparatorChar;
            }

            foreach (ZipEntry entree in zipFile.Entries)
            {
                // GetFullPath resolves ".." segments, so an entry that climbs out of the root
                // yields a path outside the prefix.
                string cible = Path.GetFullPath(Path.Combine(repertoire, entree.FileName));
                // Compared case-insensitively, matching file systems that ignore case.
                if (!cible.StartsWith(racine, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidDataException(string.Format(CultureInfo.CurrentCulture, "Entrée d'archive hors du répertoire de décompression : {0}", entree.FileName));
                }
            }
        }

        /// <summary>
        /// Permet de vérifier la disponibilité du fichier nécessaire à l'intégration ixm
        /// </summary>
        /// <param name="repertoire">Repertoire dans lequel est sensé se trouver le fichier nécessaire à l'intégration ixm</param>
        /// <param name="fichierIntegration">Représente le nom de fichier d'intégration ixm</param>
        /// <returns>Vrai si le fichier nécessaire à l'intragration ixm est trouvé</returns>
        private static bool VerifierIxmIntegrable(string repertoire, out string fichierIntegration)
        {
            fichierIntegration = Path.Combine(repertoire, _fichierIntegration);
            if (!File.Exists(fichierIntegration))
            {
                // Falls back to the first .txt file found; which one is chosen when there are
                // several depends on the order the file system returns.
                fichierIntegration = Directory.GetFiles(repertoire, "*.txt").FirstOrDefault();
            }

            return fichierIntegration != null;
        }

        /// <summary>
        /// Demarre l'integration du fichier en paramètre
        /// </summary>
        /// <param name="ixm">le fichier ixm</param>
        /// <returns>Le résultat de l'intégration</returns>
        public BusinessResult Integrer(Stream ixm)
        {
            Requires.NotNull(ixm, "ixm");

            BusinessResult r = new BusinessResult();

            try
            {
                // 1 - Décompression du fichier ixm
                string repertoire = DecompresserFichierIxm(ixm);

                // 2 - Lancement de l'intégration ixm
                try
                {
                    string fichierIntegration;
                    if (!VerifierIxmIntegrable(repertoire, out fichierIntegration))
                    {
                        // The message names the default file even though any .txt file would have
                        // been accepted.
                        r.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Fichier \"fichierimportxml.txt\" absent du fichier ixm");
                        // The return still runs the finally, so the extracted directory is
                        // deleted.
                        return r;
                    }

                    r.Merge(_integrateur.Integrer(fichierIntegration, repertoire));
                }
                catch (Exception ex)
                {
                    // Any exception during integration is reported as an SQL execution error,
                    // whatever its real cause.
                    r.AddError(BusinessErrorKinds.DatabaseRef.SqlExecutionError, ex.Message);
                }
                finally
                {
                    // 3 - Suppression recursive du repertoire de décompression (avec les fichiers nécessaires à l'integration)
                    SupprimerRepertoire(repertoire);
                }
            }
            catch (Exception ex)
            {
                // Catches failures in unpacking, such as a corrupt zip or an entry outside the
                // root; the inner finally cannot run here because the directory name was never
                // returned.
                r.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            }

            return r;
        }
    }
}
