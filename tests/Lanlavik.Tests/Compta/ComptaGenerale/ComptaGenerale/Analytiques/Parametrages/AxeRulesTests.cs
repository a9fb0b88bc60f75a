using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public class AxeRulesTests
    {
        // Copie des axes vers un nouvel exercice : chaque copie garde l'ordre de son axe source.
        [Fact]
        public void Dupliquer_KeepsTheOrderOfEachAxis()
        {
            var axes = new List<Axe> { new Axe { Id = Guid.NewGuid(), Code = "A1", Ordre = 1 }, new Axe { Id = Guid.NewGuid(), Code = "A2", Ordre = 2 } };

            var copies = AxeRules.Dupliquer(axes, Guid.NewGuid(), Guid.NewGuid(), new Dictionary<Guid, Guid>());

            Assert.Equal(new[] { 1, 2 }, copies.Select(a => a.Ordre));
        }
    }
}
