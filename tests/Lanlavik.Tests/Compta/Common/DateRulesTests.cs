using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Xunit;

namespace Lanlavik.Tests.Compta.Common
{
    public class DateRulesTests
    {
        private static IntervalleDate Intervalle(DateTime debut, DateTime fin)
        {
            return new IntervalleDate { DateDebut = debut, DateFin = fin };
        }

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

        // Des périodes données de la plus récente à la plus ancienne doivent se suivre sans trou :
        // chaque fin est la veille du début de la période suivante.
        [Fact]
        public void VerifierDatesContigues_RejectsAGapBetweenTwoPeriods()
        {
            var contigues = new List<IntervalleDate>
            {
                Intervalle(new DateTime(2024, 4, 1), new DateTime(2024, 6, 30)),
                Intervalle(new DateTime(2024, 1, 1), new DateTime(2024, 3, 31))
            };
            var avecTrou = new List<IntervalleDate>
            {
                Intervalle(new DateTime(2024, 4, 2), new DateTime(2024, 6, 30)),
                Intervalle(new DateTime(2024, 1, 1), new DateTime(2024, 3, 31))
            };

            Assert.True(DateRules.VerifierDatesContigues(contigues).IsSuccess);
            Assert.False(DateRules.VerifierDatesContigues(avecTrou).IsSuccess);
        }
    }
}
