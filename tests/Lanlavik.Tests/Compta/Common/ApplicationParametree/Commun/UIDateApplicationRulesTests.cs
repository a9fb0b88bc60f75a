using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Commun
{
    public class UIDateApplicationRulesTests
    {
        // Une période d'application est stockée avec une fin exclue : l'écran l'affiche jusqu'à la
        // veille ; un début à la date minimale (depuis toujours) ne s'affiche pas ; sans début, il
        // n'y a pas de période.
        [Fact]
        public void ObtenirPeriode_ShowsTheDayBeforeTheStoredEndAndHidesTheMinimalStart()
        {
            UIPeriodeApplication periode = UIDateApplicationRules.ObtenirPeriode(new DateTime(2024, 1, 1), new DateTime(2025, 1, 1), EnumTypeDateApplication.Intervalle);
            Assert.Equal(new DateTime(2024, 1, 1), periode.DateDebutPourAffichage);
            Assert.Equal(new DateTime(2024, 12, 31), periode.DateFinPourAffichage);

            UIPeriodeApplication depuisToujours = UIDateApplicationRules.ObtenirPeriode(GeneralesRules.DateMin, null, EnumTypeDateApplication.Intervalle);
            Assert.Null(depuisToujours.DateDebutPourAffichage);
            Assert.Null(depuisToujours.DateFinPourAffichage);

            Assert.Null(UIDateApplicationRules.ObtenirPeriode((DateTime?)null, new DateTime(2025, 1, 1), EnumTypeDateApplication.Intervalle));
        }
    }
}
