/*
 * Writes statistics as SYLK files in two calls, where only the second batch has AgroEdi lines, and
 * then checks the AgroEdi file that the second call creates. It starts with the header record and
 * ends with the end record even though the first call never opened it. The flag pair differs:
 * true, false for the first call and false, true for the second.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class StatistiquesEcritureRulesTests
    {
        // Le fichier AgroEdi créé par un lot qui n'est pas le premier reçoit ses enregistrements
        // d'en-tête SYLK ("ID;P") et, au dernier lot, l'enregistrement de fin ("E").
        [Fact]
        public void CreerFichierSLK_FichierAgroEdiCreeParUnLotSuivantEstComplet()
        {
            // A new directory under the temp path, named from a Guid, so the only files in it are
            // those written by these two calls.
            var repertoire = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(repertoire);
            try
            {
                var fichier = Path.Combine(repertoire, "stats.slk");
                // A batch with no lines in either list, so the first call has no AgroEdi line to
                // write.
                var lotSansAgroEdi = new StatistiqueEcriture
                {
                    StatistiquesEcritureExo = new List<StatistiquesEcritureExo>(),
                    StatistiquesEcritureAgroedi = new List<StatistiquesEcritureAgroedi>()
                };
                var lotAvecAgroEdi = new StatistiqueEcriture
                {
                    StatistiquesEcritureExo = new List<StatistiquesEcritureExo>(),
                    StatistiquesEcritureAgroedi = new List<StatistiquesEcritureAgroedi>
                    {
                        new StatistiquesEcritureAgroedi { CodeDossier = "D1", LibelleDossier = "Dossier", CollaResponsable = "C", DateFinExo = new DateTime(2025, 12, 31), LibelleEcri = "L", NbEcri = 1, NbMvt = 2, NbMvtMoyen = 2m }
                    }
                };

                // Same file path, same numeric arguments and the same order for both calls.
                StatistiquesEcritureRules.CreerFichierSLK(fichier, lotSansAgroEdi, 1, 1, true, false);
                StatistiquesEcritureRules.CreerFichierSLK(fichier, lotAvecAgroEdi, 1, 1, false, true);

                // The AgroEdi file is taken as the one file whose name is not stats.slk; Single
                // fails if there is none or more than one.
                var fichierAgroEdi = Directory.GetFiles(repertoire).Single(f => !string.Equals(Path.GetFileName(f), "stats.slk", StringComparison.Ordinal));
                var contenu = File.ReadAllText(fichierAgroEdi);
                Assert.StartsWith("ID;P", contenu);
                // The end record must be the very last text in the file, with nothing after it.
                Assert.EndsWith("E", contenu);
            }
            finally
            {
                // Deletes the directory and both SYLK files even when an assertion has failed.
                Directory.Delete(repertoire, true);
            }
        }
    }
}
