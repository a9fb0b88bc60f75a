using System;
using Lanlavik.Compta.Common;
using Xunit;

namespace Lanlavik.Tests.Compta.Common
{
    public class DateRulesTests
    {
        // Un mois d'une période garde ses bornes de mois, sauf le premier et le dernier mois de la
        // période, bornés par les dates limites de la période.
        [Fact]
        public void ObtenirDatesMoisAvecLimites_BoundsTheFirstAndLastMonthsByThePeriod()
        {
            DateTime debut = new DateTime(2024, 1, 15), fin = new DateTime(2024, 3, 20);

            IntervalleDate janvier = DateRules.ObtenirDatesMoisAvecLimites(debut, fin, new DateTime(2024, 1, 20));
            IntervalleDate fevrier = DateRules.ObtenirDatesMoisAvecLimites(debut, fin, new DateTime(2024, 2, 10));
            IntervalleDate mars = DateRules.ObtenirDatesMoisAvecLimites(debut, fin, new DateTime(2024, 3, 1));

            Assert.Equal(new DateTime(2024, 1, 15), janvier.DateDebut);
            Assert.Equal(new DateTime(2024, 1, 31), janvier.DateFin);
            Assert.Equal(new DateTime(2024, 2, 1), fevrier.DateDebut);
            Assert.Equal(new DateTime(2024, 2, 29), fevrier.DateFin);
            Assert.Equal(new DateTime(2024, 3, 1), mars.DateDebut);
            Assert.Equal(new DateTime(2024, 3, 20), mars.DateFin);
        }
    }
}
