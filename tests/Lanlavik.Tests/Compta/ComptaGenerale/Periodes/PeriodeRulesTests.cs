using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Periodes
{
    public class PeriodeRulesTests
    {
        private static Periode Periode(DateTime fin, bool estSituation)
        {
            return new Periode { Id = Guid.NewGuid(), DtFin = fin, EstSituation = estSituation };
        }

        private static readonly Periode Exercice2023 = Periode(new DateTime(2023, 12, 31), false);
        private static readonly Periode Situation2024 = Periode(new DateTime(2024, 6, 30), true);
        private static readonly Periode Exercice2024 = Periode(new DateTime(2024, 12, 31), false);
        private static readonly Periode Exercice2025 = Periode(new DateTime(2025, 12, 31), false);
        private static readonly List<Periode> Periodes = new List<Periode> { Exercice2025, Situation2024, Exercice2023, Exercice2024 };

        // Une période commence le lendemain de la période normale qui la précède : une situation
        // partage le début de son exercice, et une plage de dates retient les périodes qu'elle touche.
        [Fact]
        public void ObtenirListePeriode_RetientLesPeriodesQueLaPlageTouche()
        {
            var retenues = PeriodeRules.ObtenirListePeriode(Periodes, new DateTime(2024, 3, 1), new DateTime(2024, 5, 31));

            Assert.Equal(new[] { Situation2024.Id, Exercice2024.Id }, retenues.ConvertAll(p => p.Id));
        }

        // Une situation choisie pour la sélection des mouvements rejoint les périodes de l'exercice.
        [Fact]
        public void ObtenirListePeriodePourSelectionMvt_AjouteLaSituationChoisie()
        {
            var retenues = PeriodeRules.ObtenirListePeriodePourSelectionMvt(Periodes, new DateTime(2024, 3, 1), new DateTime(2024, 5, 31), Situation2024);

            Assert.Equal(new[] { Situation2024.Id, Exercice2024.Id }, retenues);
        }
    }
}
