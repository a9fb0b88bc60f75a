/*
 * Checks that EstDossierEtalonRemontableSauvegardeDomaineCommun returns false for a reference
 * folder definition whose AttributSauvegarde is null, with 1 passed as its second argument.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    public class DefinitionSauvegardeRemonteeRulesTests
    {
        // Un étalon restauré sans attributs de sauvegarde lisibles n'est pas remontable.
        [Fact]
        public void EstDossierEtalonRemontableSauvegardeDomaineCommun_SansAttributs_RendFaux()
        {
            var definition = new DefinitionRemontee { EstDossierEtalon = true, AttributSauvegarde = null };

            Assert.False(DefinitionSauvegardeRemonteeRules.EstDossierEtalonRemontableSauvegardeDomaineCommun(definition, 1));
        }
    }
}
