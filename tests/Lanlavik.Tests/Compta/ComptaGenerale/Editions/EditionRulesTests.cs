using Lanlavik.Compta.ComptaGenerale.Editions;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Editions
{
    public class EditionRulesTests
    {
        // Le blob des informations juridiques (flux Delphi) annonce un nombre de champs (entier 8 bits)
        // puis les chaînes ; les chaînes vides sont omises, un blob qui ne commence pas par le nombre
        // ne donne pas de liste, un type de donnée non pris en charge est une donnée incorrecte.
        [Fact]
        public void LireBlobInfosJuridiques_ReadsTheAnnouncedStringsSkipsEmptyOnesAndRejectsOtherBlobs()
        {
            byte[] blob = { 2, 3, 6, 1, (byte)'A', 6, 0, 6, 2, (byte)'B', (byte)'C' };
            var resultat = EditionRules.LireBlobInfosJuridiques(blob);
            Assert.True(resultat.IsSuccess);
            Assert.Equal(new[] { "A", "BC" }, resultat.Value);

            var sansNombre = EditionRules.LireBlobInfosJuridiques(new byte[] { 6, 1, (byte)'A' });
            Assert.True(sansNombre.IsSuccess);
            Assert.Null(sansNombre.Value);

            var typeInconnu = EditionRules.LireBlobInfosJuridiques(new byte[] { 2, 1, 99 });
            Assert.False(typeInconnu.IsSuccess);
            Assert.Null(typeInconnu.Value);
        }
    }
}
