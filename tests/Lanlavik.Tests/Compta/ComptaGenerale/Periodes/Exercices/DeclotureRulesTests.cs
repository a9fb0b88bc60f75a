/*
 * Tests whether a year of a folder can be reopened, using two consecutive years built on one
 * shared folder identifier. Reopening the closed 2025 year succeeds and reopening the open 2026
 * year fails. With the first boolean argument set to true, reopening the closed year also fails,
 * because the following year already has its fixed assets closed.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Periodes.Exercices
{
    public class DeclotureRulesTests
    {
        /// <summary>
        /// Every built year uses this identifier, so all of them belong to the folder passed to the
        /// rule.
        /// </summary>
        private static readonly Guid DossierId = Guid.NewGuid();

        private static Exercice Exercice(int annee, EtatExercice etat, EtatExercice etatImmo = EtatExercice.Ouvert)
        {
            return new Exercice { Id = Guid.NewGuid(), DossierId = DossierId, DtDeb = new DateTime(annee, 1, 1), DtFin = new DateTime(annee, 12, 31), EtatExerciceId = etat, EtatImmoId = etatImmo };
        }

        // Seul un exercice clos se déclôt ; la déclôture des immobilisations est refusée quand
        // l'exercice suivant les a déjà closes.
        [Fact]
        public void EstPossibleDecloturerExercice_OnlyAClosedYear_AndNotItsFixedAssetsWhenTheNextYearClosedThem()
        {
            var clos = Exercice(2025, EtatExercice.Clos);
            var suivant = Exercice(2026, EtatExercice.Ouvert, EtatExercice.Clos);
            var exercices = new List<Exercice> { clos, suivant };

            Assert.True(DeclotureRules.EstPossibleDecloturerExercice(DossierId, clos.Id, exercices, null, false, false, false, true).IsSuccess);
            Assert.False(DeclotureRules.EstPossibleDecloturerExercice(DossierId, suivant.Id, exercices, null, false, false, false, true).IsSuccess);
            Assert.False(DeclotureRules.EstPossibleDecloturerExercice(DossierId, clos.Id, exercices, null, true, false, false, true).IsSuccess);
        }
    }
}
