/*
 * Reads the file whose path is held by the given DirectoryInfo and returns its lines in order,
 * leaving out empty and whitespace-only ones; the encoding comes from the exchange file named by
 * Constantes.CstEchangePrest.FichierCOFTW in that path's parent folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class FournisseurLignes : IFournisseurLignes
    {
        public FournisseurLignes(DirectoryInfo directoryInfo)
        {
            _directoryInfo = directoryInfo;
        }

        private readonly DirectoryInfo _directoryInfo;

        public DirectoryInfo DirectoryInfo => _directoryInfo;

        public List<string> ObtenirLignes()
        {
            var currentPath = Path.GetDirectoryName(DirectoryInfo.FullName);
            var fullPath = Path.Combine(currentPath, Constantes.CstEchangePrest.FichierCOFTW);
            Encoding encodage = ReceptionEchangePrestRules.DonnerEncodageFichierEchangeCOFTW(fullPath);

            var allLines = new List<string>();
            foreach (var line in File.ReadLines(Path.GetFullPath(DirectoryInfo.FullName), encodage))
            {
                // Blank or whitespace-only lines are dropped, so a file holding nothing else
                // yields an empty list rather than null.
                if (!string.IsNullOrWhiteSpace(line))
                {
                    allLines.Add(line);
                }
            }
            return allLines;
        }
    }
}
