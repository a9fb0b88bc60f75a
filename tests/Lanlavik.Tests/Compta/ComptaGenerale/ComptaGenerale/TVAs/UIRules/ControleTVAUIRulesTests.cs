/*
 * Tests two checks in ControleTVAUIRules: whether a selected period and number of search days are
 * valid for a fiscal year, and whether export is allowed. Exercice2024 builds a calendar-2024 year
 * in the given state.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    public class ControleTVAUIRulesTests
    {
        private static Exercice Exercice2024(EtatExercice etat)
        {
            return new Exercice { DtDeb = new DateTime(2024, 1, 1), DtFin = new DateTime(2024, 12, 31), EtatExerciceId = etat };
        }

        // Le contrôle de TVA s'alimente sur une période ordonnée, dans l'exercice, avec 0 à 9999
        // jours de recherche, et pas sur l'exercice actif.
        [Fact]
        public void EstValidePeriodeSelectionnee_ChecksOrderYearBoundsSearchDaysAndState()
        {
            Exercice clos = Exercice2024(EtatExercice.Clos);
            // Each of the first three calls, all on a closed year, breaks exactly one rule. The
            // end comes before the start, the start falls in 2023 before the year opens, and 10000
            // search days is one past the 9999 ceiling. Each of these returns a Value of false.
            Assert.False(ControleTVAUIRules.EstValidePeriodeSelectionnee(clos, new DateTime(2024, 6, 30), new DateTime(2024, 4, 1), 10).Value);
            Assert.False(ControleTVAUIRules.EstValidePeriodeSelectionnee(clos, new DateTime(2023, 12, 1), new DateTime(2024, 3, 31), 10).Value);
            Assert.False(ControleTVAUIRules.EstValidePeriodeSelectionnee(clos, new DateTime(2024, 1, 1), new DateTime(2024, 3, 31), 10000).Value);
            // An open year instead makes the result itself fail, rather than just giving false.
            Assert.False(ControleTVAUIRules.EstValidePeriodeSelectionnee(Exercice2024(EtatExercice.Ouvert), new DateTime(2024, 1, 1), new DateTime(2024, 3, 31), 10).IsSuccess);

            var valide = ControleTVAUIRules.EstValidePeriodeSelectionnee(clos, new DateTime(2024, 1, 1), new DateTime(2024, 3, 31), 10);
            Assert.True(valide.IsSuccess);
            Assert.True(valide.Value);
        }

        // L'export vers la liasse demande un contrôle qui l'autorise et un exercice actif.
        [Fact]
        public void EstPossibleExportCtrlTVA_NeedsALiasseTransferAndTheActiveYear()
        {
            // Export needs both the liasse flag set to true and an open year. Missing either one
            // gives false.
            Assert.False(ControleTVAUIRules.EstPossibleExportCtrlTVA(false, Exercice2024(EtatExercice.Ouvert)).Value);
            Assert.False(ControleTVAUIRules.EstPossibleExportCtrlTVA(true, Exercice2024(EtatExercice.Clos)).Value);
            Assert.True(ControleTVAUIRules.EstPossibleExportCtrlTVA(true, Exercice2024(EtatExercice.Ouvert)).Value);
        }
    }
}
