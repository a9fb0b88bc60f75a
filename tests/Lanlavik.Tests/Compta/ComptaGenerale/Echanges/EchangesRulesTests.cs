/*
 * Checks that a dematerialised zip holding two .ECR entries makes
 * TransformerFichierSourcePourTypeDematerialise report failure in its result and leaves no COFTW*
 * file in the working directory. The archive is built in a fresh temporary directory named from a
 * GUID, and that directory is deleted recursively afterwards, whether or not the assertions pass.
 */
using System;
using System.IO;
using System.IO.Compression;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges
{
    public class EchangesRulesTests
    {
        // Une archive dématérialisée qui porte deux fichiers ECR est refusée par une erreur du
        // résultat, sans exception ni fichier d'écritures déposé.
        [Fact]
        public void TransformerFichierSourcePourTypeDematerialise_DeuxFichiersECR_RendUneErreur()
        {
            var repertoireTravail = new DirectoryInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            repertoireTravail.Create();
            try
            {
                string archive = Path.Combine(repertoireTravail.FullName, "envoi.zip");
                // The archive is only written completely to disk when the ZipArchive is disposed,
                // so it is whole before the rule opens it.
                using (ZipArchive zip = ZipFile.Open(archive, ZipArchiveMode.Create))
                {
                    foreach (string nom in new[] { "premier.ECR", "second.ECR" })
                    {
                        using (var ecrivain = new StreamWriter(zip.CreateEntry(nom).Open()))
                        {
                            ecrivain.Write("VE");
                        }
                    }
                }

                var resultat = EchangesRules.TransformerFichierSourcePourTypeDematerialise(repertoireTravail, archive);

                Assert.False(resultat.IsSuccess);
                Assert.Empty(repertoireTravail.GetFiles("COFTW*"));
            }
            finally
            {
                repertoireTravail.Delete(true);
            }
        }
    }
}
