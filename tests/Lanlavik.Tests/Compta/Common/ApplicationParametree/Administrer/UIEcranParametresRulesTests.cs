using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Administrer
{
    public class UIEcranParametresRulesTests
    {
        // Dans un composant dont le chemin parent est « CurrentItem », la portion qui suit
        // « CurrentItems » se cherche dans la classe métier : « Code » y est, « Inconnu » n'y est pas
        // et le chemin est refusé.
        [Fact]
        public void ObtenirReciproqueEtControlerChemin_RefusesAPortionNotFoundUnderTheParentPath()
        {
            var arborescence = new ArborescenceClasseMetier { ListeDonneeDefinition = new List<DonneeDefinition> { new DonneeDefinition { CodeMetier = "Code" } } };

            Assert.True(UIEcranParametresRules.ObtenirReciproqueEtControlerChemin("CurrentItems.Code", arborescence, EnumTypeModuleEcranTravail.AssistantGenerique, null, "CurrentItem").IsSuccess);
            Assert.False(UIEcranParametresRules.ObtenirReciproqueEtControlerChemin("CurrentItems.Inconnu", arborescence, EnumTypeModuleEcranTravail.AssistantGenerique, null, "CurrentItem").IsSuccess);
        }
    }
}
