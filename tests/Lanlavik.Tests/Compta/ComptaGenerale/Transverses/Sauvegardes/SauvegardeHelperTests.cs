using System;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    public class SauvegardeHelperTests
    {
        // Un fichier de contenu plus court que les lignes lues, sans le nom du répertoire, ne fait
        // pas du répertoire une sauvegarde.
        [Fact]
        public void EstCeRepertoireSauvegarde_FichierDeContenuCourtSansLeNom()
        {
            var repertoire = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "DOSSIER"));
            try
            {
                File.WriteAllLines(Path.Combine(repertoire.FullName, "SOC.WDSYS.BELLATRO"), new[] { "WDCREATEDATE", "AUTRE" });

                var resultat = SauvegardeHelper.EstCeRepertoireSauvegarde(repertoire);

                Assert.True(resultat.IsSuccess);
                Assert.Null(resultat.Value);
            }
            finally
            {
                repertoire.Parent.Delete(true);
            }
        }
    }
}
