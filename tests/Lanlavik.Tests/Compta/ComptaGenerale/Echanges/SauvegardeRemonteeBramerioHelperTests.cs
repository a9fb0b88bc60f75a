using System;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges
{
    public class SauvegardeRemonteeBramerioHelperTests
    {
        // Remontée Bramerio : sans archive de sauvegarde dans le répertoire du dossier, rien n'est
        // remonté et le résultat est un succès sans violation.
        [Fact]
        public void RemonteeDonneeBramerio_SansArchive_RendUnResultatVide()
        {
            string repertoire = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(repertoire);
            try
            {
                var resultat = SauvegardeRemonteeBramerioHelper.RemonteeDonneeBramerio(repertoire, Guid.NewGuid());

                Assert.True(resultat.IsSuccess);
                Assert.False(resultat.HasViolations());
            }
            finally
            {
                Directory.Delete(repertoire, true);
            }
        }
    }
}
