using System;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Editions
{
    public class CriteresEditionRulesTests
    {
        // La forme balance analytique reçoit les critères de saisie que ses écrans attendent,
        // remplis de leurs valeurs par défaut.
        [Fact]
        public void ObtenirCriteresParDefaut_FormeBalanceAnalytique_CriteresDeSaisieRemplis()
        {
            var resultat = CriteresEditionRules.ObtenirCriteresParDefaut(TypeForme.BalanceAnalytique, Guid.NewGuid(), null, true);

            Assert.True(resultat.IsSuccess);
            var criteres = Assert.IsType<SaisieCriteresEditionBalanceAnalytique>(resultat.Value);
            Assert.NotNull(criteres.CriteresEditionSelectionIntervallesCpt);
            Assert.NotNull(criteres.CriteresEditionSelectionActivites);
        }
    }
}
