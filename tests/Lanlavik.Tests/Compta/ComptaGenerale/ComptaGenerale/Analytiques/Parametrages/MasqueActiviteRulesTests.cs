using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public class MasqueActiviteRulesTests
    {
        private static Activite Activite(string code, string decoupe)
        {
            return new Activite { CodeActivite = new CodeActivite { Code = code, Decoupe = decoupe } };
        }

        // Sélection des activités par masque : sans découpe dans le masque, '*' et '?' ne franchissent
        // pas le séparateur ; une découpe '*' prend les activités avec ou sans découpe ; une découpe
        // fixe ne prend qu'elle ; un masque sans code est une erreur.
        [Fact]
        public void DonnerListeActivites_FiltreSelonLeCodeEtLaDecoupeDuMasque()
        {
            var activites = new[] { Activite("AB", null), Activite("AB", "01"), Activite("AC", null), Activite("XB", null) };
            string Codes(CodeActivite masque) => string.Join(" ", MasqueActiviteRules.DonnerListeActivites(masque, activites).Value
                .Select(a => CodeActiviteRules.AssemblerCodeActivite(a.CodeActivite)));

            Assert.Equal("AB AC", Codes(new CodeActivite { Code = "A*" }));
            Assert.Equal("AB AB.01 AC", Codes(new CodeActivite { Code = "A?", Decoupe = "*" }));
            Assert.Equal("AB.01", Codes(new CodeActivite { Code = "ab", Decoupe = "01" }));
            Assert.False(MasqueActiviteRules.DonnerListeActivites(new CodeActivite(), activites).IsSuccess);
        }
    }
}
