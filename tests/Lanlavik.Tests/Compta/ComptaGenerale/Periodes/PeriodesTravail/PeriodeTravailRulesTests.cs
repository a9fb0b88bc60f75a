/*
 * Tests working-period rules over four calendar years, 2021 to 2024. One test recomputes
 * collaborative periods around the 2023 working year from saved periods that point elsewhere.
 * Another shifts earlier periods to a reference date, and the last accepts active periods only
 * when they don't overlap and lie in non-archived years. Trouver returns null for a missing type,
 * so reading a date from it throws instead of failing an assert.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
    public class PeriodeTravailRulesTests
    {
        /// <summary>
        /// Shared ordered years; Exercices[2] is the 2023 working year used by two tests.
        /// </summary>
        private static readonly List<Exercice> Exercices = new List<Exercice>
        {
            new Exercice { DtDeb = new DateTime(2021, 1, 1), DtFin = new DateTime(2021, 12, 31) },
            new Exercice { DtDeb = new DateTime(2022, 1, 1), DtFin = new DateTime(2022, 12, 31) },
            new Exercice { DtDeb = new DateTime(2023, 1, 1), DtFin = new DateTime(2023, 12, 31) },
            new Exercice { DtDeb = new DateTime(2024, 1, 1), DtFin = new DateTime(2024, 12, 31) }
        };

        private static PeriodeTravail Trouver(List<PeriodeTravail> periodes, TypePeriodeTravail type)
        {
            return periodes.Find(p => p.TypePeriodeTravail == type);
        }

        // En collaboratif, P hors de l'exercice de travail est recalculée : P est l'exercice entier,
        // P+1 et P-1, P-2 les exercices qui l'entourent, P-3 à P-5 sans exercice sont vidées et désactivées.
        [Fact]
        public void RecalculerListePeriodeTravailCollaboratif_PlaceLesPeriodesAutourDeLExerciceDeTravail()
        {
            // Saved periods put P on 2021 and P-3 on 2019, a year absent from Exercices, so the
            // recalculation has to move P and clear P-3.
            List<PeriodeTravail> enregistrees = new List<PeriodeTravail>
            {
                new PeriodeTravail { TypePeriodeTravail = TypePeriodeTravail.P, EstActive = true, DateDebut = new DateTime(2021, 1, 1), DateFin = new DateTime(2021, 12, 31) },
                new PeriodeTravail { TypePeriodeTravail = TypePeriodeTravail.PMoins3, EstActive = true, DateDebut = new DateTime(2019, 1, 1), DateFin = new DateTime(2019, 12, 31) }
            };

            // Only P and P-3 are saved, yet the asserts also find P+1, P-1 and P-2, so the result
            // includes types missing from the input.
            List<PeriodeTravail> periodes = PeriodeTravailRules.RecalculerListePeriodeTravailCollaboratif(1, Guid.NewGuid(), Exercices[2], Exercices, new List<Periode>(), enregistrees);

            Assert.Equal(new DateTime(2023, 1, 1), Trouver(periodes, TypePeriodeTravail.P).DateDebut);
            Assert.Equal(new DateTime(2023, 12, 31), Trouver(periodes, TypePeriodeTravail.P).DateFin);
            // P+1 ends with 2024, the year after 2023.
            Assert.Equal(new DateTime(2024, 12, 31), Trouver(periodes, TypePeriodeTravail.PPlus1).DateFin);
            Assert.Equal(new DateTime(2022, 1, 1), Trouver(periodes, TypePeriodeTravail.PMoins1).DateDebut);
            Assert.Equal(new DateTime(2021, 12, 31), Trouver(periodes, TypePeriodeTravail.PMoins2).DateFin);
            // P-3 from 2023 would fall in 2020, which has no year, so its dates are cleared and it
            // is deactivated.
            Assert.Null(Trouver(periodes, TypePeriodeTravail.PMoins3).DateDebut);
            Assert.False(Trouver(periodes, TypePeriodeTravail.PMoins3).EstActive);
        }

        // Avec une date de référence, chaque période s'arrête à cette date reportée dans son exercice (une fin de mois reste une fin de mois).
        [Fact]
        public void DeterminerPeriode_ReporteLaDateDeReferenceDansLExerciceCible()
        {
            // Reference date 28 Feb 2023 in the 2023 year: P-1 ends on 28 Feb 2022 and P-2 on 28
            // Feb 2021, while each period starts on its year's first day.
            List<PeriodeTravail> periodes = PeriodeTravailRules.DeterminerPeriode(-1, Exercices[2], new DateTime(2023, 2, 28), Exercices, new List<Periode>(), new List<PeriodeTravail>(), null, Guid.NewGuid(), 1, true);

            Assert.Equal(new DateTime(2022, 2, 28), Trouver(periodes, TypePeriodeTravail.PMoins1).DateFin);
            Assert.Equal(new DateTime(2021, 1, 1), Trouver(periodes, TypePeriodeTravail.PMoins2).DateDebut);
            Assert.Equal(new DateTime(2021, 2, 28), Trouver(periodes, TypePeriodeTravail.PMoins2).DateFin);
        }

        // Les périodes actives doivent être datées, dans un exercice non archivé, et ne pas se chevaucher.
        [Fact]
        public void ControlerPeriodesTravail_RefuseChevauchementEtExerciceArchive()
        {
            PeriodeTravail p2022 = new PeriodeTravail { EstActive = true, DateDebut = new DateTime(2022, 1, 1), DateFin = new DateTime(2022, 12, 31) };
            PeriodeTravail p2023 = new PeriodeTravail { EstActive = true, DateDebut = new DateTime(2023, 1, 1), DateFin = new DateTime(2023, 6, 30) };
            // The periods are given out of date order and still accepted, so the check does not
            // need a sorted list.
            Assert.True(PeriodeTravailRules.ControlerPeriodesTravail(Exercices, new List<PeriodeTravail> { p2023, p2022 }).IsSuccess);

            // 1 Dec 2022 to 31 Mar 2023 overlaps p2023 from January to March.
            PeriodeTravail chevauchante = new PeriodeTravail { EstActive = true, DateDebut = new DateTime(2022, 12, 1), DateFin = new DateTime(2023, 3, 31) };
            Assert.False(PeriodeTravailRules.ControlerPeriodesTravail(Exercices, new List<PeriodeTravail> { p2023, chevauchante }).IsSuccess);

            // p2022 fits wholly inside this year, so its dates alone are valid and the refusal
            // follows from EstSvgArchive.
            List<Exercice> archives = new List<Exercice> { new Exercice { DtDeb = new DateTime(2022, 1, 1), DtFin = new DateTime(2022, 12, 31), EstSvgArchive = true } };
            Assert.False(PeriodeTravailRules.ControlerPeriodesTravail(archives, new List<PeriodeTravail> { p2022 }).IsSuccess);
        }
    }
}
