/*
 * Tests situation rules against two consecutive calendar years, 2025 and 2026. The first test
 * accepts a date range only when it lies inside one year, and checks that DonnerDateExercice maps
 * a date to the start of the year containing it. The second refuses a new calculated situation
 * when another calculated situation is still open.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Situations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Periodes.Situations
{
    public class SituationRulesTests
    {
        private static readonly List<Exercice> Exercices = new List<Exercice>
        {
            new Exercice { Id = Guid.NewGuid(), DtDeb = new DateTime(2025, 1, 1), DtFin = new DateTime(2025, 12, 31) },
            new Exercice { Id = Guid.NewGuid(), DtDeb = new DateTime(2026, 1, 1), DtFin = new DateTime(2026, 12, 31) },
        };

        // Une situation tient dans un seul exercice : à cheval sur deux, ou hors de tout exercice,
        // elle est refusée ; sa date donne le début de l'exercice qui la contient.
        [Fact]
        public void ControlerDatePourExercice_AcceptsARangeInsideOneYearOnly()
        {
            Assert.True(SituationRules.ControlerDatePourExercice(new DateTime(2026, 2, 1), new DateTime(2026, 6, 30), Exercices).IsSuccess);
            // 1 Nov 2025 to 28 Feb 2026 straddles the two years.
            Assert.False(SituationRules.ControlerDatePourExercice(new DateTime(2025, 11, 1), new DateTime(2026, 2, 28), Exercices).IsSuccess);
            // Ends in 2027, outside every listed year.
            Assert.False(SituationRules.ControlerDatePourExercice(new DateTime(2026, 11, 1), new DateTime(2027, 2, 28), Exercices).IsSuccess);

            Assert.Equal(new DateTime(2026, 1, 1), SituationRules.DonnerDateExercice(new DateTime(2026, 6, 30), Exercices).Value);
            // 2024 comes before both years, so no containing year is found and the result is a
            // failure.
            Assert.False(SituationRules.DonnerDateExercice(new DateTime(2024, 6, 30), Exercices).IsSuccess);
        }

        // Une seule situation ouverte alimentée par calcul : une close ou alimentée autrement ne
        // bloque pas.
        [Fact]
        public void ControlerModeAlimentationCalcul_RefusesASecondOpenCalculatedSituation()
        {
            var close = new Periode { EstSituation = true, ModeAlimentationSituId = ModeAlimentationSituation.Calcul, EtatPeriodeId = EtatPeriode.Close };
            var ouverte = new Periode { EstSituation = true, ModeAlimentationSituId = ModeAlimentationSituation.Calcul, EtatPeriodeId = EtatPeriode.Ouverte };

            // A closed calculated situation does not count against the new one.
            Assert.True(SituationRules.ControlerModeAlimentationCalcul(ModeAlimentationSituation.Calcul, new List<Periode> { close }).IsSuccess);
            Assert.False(SituationRules.ControlerModeAlimentationCalcul(ModeAlimentationSituation.Calcul, new List<Periode> { close, ouverte }).IsSuccess);
            // An Ecritures request passes even with an open calculated situation present, so the
            // limit applies to Calcul requests.
            Assert.True(SituationRules.ControlerModeAlimentationCalcul(ModeAlimentationSituation.Ecritures, new List<Periode> { ouverte }).IsSuccess);
        }
    }
}
