using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
    public class EcheancierEmpruntRulesVisuelTests
    {
        // Échéancier d'un emprunt à taux variables : le taux d'intérêts d'une date est celui de la
        // dernière variation datée au plus tard ce jour-là (la liste est triée par date) ; une date
        // antérieure à la première variation n'a pas de taux.
        [Fact]
        public void ObtenirTauxInteretsParDate_TakesTheLastRateChangeOnOrBeforeTheDate()
        {
            var taux = new List<TauxSaisieVisuel>
            {
                new TauxSaisieVisuel { Date = new DateTime(2026, 1, 1), Taux = 2m },
                new TauxSaisieVisuel { Date = new DateTime(2026, 1, 10), Taux = 3m },
                new TauxSaisieVisuel { Date = new DateTime(2026, 3, 1), Taux = 4.5m },
            };

            Assert.Equal(2m, EcheancierEmpruntRulesVisuel.ObtenirTauxInteretsParDate(taux, new DateTime(2026, 1, 1)));
            Assert.Equal(3m, EcheancierEmpruntRulesVisuel.ObtenirTauxInteretsParDate(taux, new DateTime(2026, 1, 10)));
            Assert.Equal(4.5m, EcheancierEmpruntRulesVisuel.ObtenirTauxInteretsParDate(taux, new DateTime(2027, 6, 1)));
            Assert.Null(EcheancierEmpruntRulesVisuel.ObtenirTauxInteretsParDate(taux, new DateTime(2025, 12, 31)));
            Assert.Null(EcheancierEmpruntRulesVisuel.ObtenirTauxInteretsParDate(new List<TauxSaisieVisuel>(), new DateTime(2026, 1, 5)));
        }
    }
}
