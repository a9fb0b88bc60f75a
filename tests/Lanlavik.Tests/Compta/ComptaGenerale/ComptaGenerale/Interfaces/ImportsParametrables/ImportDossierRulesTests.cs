using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class ImportDossierRulesTests
    {
        // Un fichier aux fins de ligne Windows ("\r\n") donne une entrée par ligne, sans ligne vide
        // intercalée qui compterait dans le nombre demandé.
        [Fact]
        public void DecouperEnLignes_FinsDeLigneWindowsDonnentUneEntreeParLigne()
        {
            var flux = Encoding.UTF8.GetBytes("ligne1\r\nligne2\r\nligne3\r\nligne4");

            var lignes = new ImportDossierRules().DecouperEnLignes(flux, TypeJeuCaractere.UTF_8, 3);

            Assert.Equal(new[] { "ligne1", "ligne2", "ligne3" }, lignes);
        }
    }
}
