using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
    public class ImportSituationRulesTests
    {
        // Des fichiers choisis sur un partage réseau n'ont pas de lecteur "X:\" : chacun reste un
        // nom à part, et le premier ne fait pas lever d'exception.
        [Fact]
        public void ObtenirListeNomFichier_SepareLesFichiersDunPartageReseau()
        {
            var noms = ImportSituationRules.ObtenirListeNomFichier(@"\\serveur\situations\a.SIT;\\serveur\situations\b.SIT");

            Assert.Equal(new[] { @"\\serveur\situations\a.SIT", @"\\serveur\situations\b.SIT" }, noms);
        }

        // Une ligne de balance qui n'a que le numéro de compte est refusée par une erreur, sans
        // exception.
        [Fact]
        public void ExtractionBalanceBruteAPartirLigneCSV_LigneSansMontantsEstEnErreur()
        {
            var resultat = ImportSituationRules.ExtractionBalanceBruteAPartirLigneCSV("411000");

            Assert.False(resultat.IsSuccess);
        }
    }
}
