/*
 * Checks how CorrigerSiNecessaireExercicesId replaces requested exercices that are closed, using
 * calendar-year exercices built by a helper.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Common
{
    public class EchangeModuleRulesTests
    {
        /// <summary>
        /// Each exercice spans 1 January to 31 December of the given year and has a fresh id.
        /// </summary>
        private static Exercice Exercice(int annee, EtatExercice etat)
        {
            return new Exercice { Id = Guid.NewGuid(), DtDeb = new DateTime(annee, 1, 1), DtFin = new DateTime(annee, 12, 31), EtatExerciceId = etat };
        }

        // Deux exercices demandés, tous deux clos : le travail passe sur le premier exercice
        // ouvert, et le second emplacement est vidé.
        [Fact]
        public void CorrigerSiNecessaireExercicesId_TakesTheFirstOpenYearWhenBothAreClosed()
        {
            var exercice1 = Exercice(2023, EtatExercice.Clos);
            var exercice2 = Exercice(2024, EtatExercice.Clos);
            var ouvert = Exercice(2025, EtatExercice.Ouvert);

            // Both requested ids point to closed years (2023 and 2024), and 2025 is the only open
            // exercice in the list. So 2025 fills the first slot and the second comes back as
            // Guid.Empty.
            var ids = EchangeModuleRules.CorrigerSiNecessaireExercicesId(new[] { exercice1, exercice2, ouvert }, exercice1.Id, exercice2.Id);

            Assert.Equal(ouvert.Id, ids.Item1);
            Assert.Equal(Guid.Empty, ids.Item2);
        }
    }
}
