/*
 * Checks the balance per lettering code in third-party tracking.
 * CalculSoldeEcheanceSuiteRegroupement takes due items and payments, each grouped by account id,
 * and adds the resulting lines to the list it is given.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Editions.SuiviDesTiers
{
    public class IterationSuiviDesTiersRulesTests
    {
        // Suivi des tiers : un règlement lettré de 250 sur deux échéances de 100 du même code les
        // solde toutes deux, et le reste de 50 ne donne qu'une ligne, après la dernière échéance.
        [Fact]
        public void CalculSoldeEcheanceSuiteRegroupement_UnSeulResteParCodeDeLettrage()
        {
            Guid compteId = Guid.NewGuid();
            Guid lettrageId = Guid.NewGuid();
            var echeances = new List<EcheancePourEdition>
            {
                new EcheancePourEdition { CompteId = compteId, SensCompte = SensMontant.Debit, LettrageId = lettrageId, NumeroPiece = "1", DateEcheance = new DateTime(2024, 1, 31), MontantCredit = 100m },
                new EcheancePourEdition { CompteId = compteId, SensCompte = SensMontant.Debit, LettrageId = lettrageId, NumeroPiece = "2", DateEcheance = new DateTime(2024, 2, 29), MontantCredit = 100m },
            };
            // The payment shares CompteId and LettrageId with both due items, which is what links
            // the three entries in this case.
            var reglements = new List<EcheancePourEdition>
            {
                new EcheancePourEdition { CompteId = compteId, SensCompte = SensMontant.Debit, LettrageId = lettrageId, NumeroPiece = "3", DateEcheance = new DateTime(2024, 3, 15), MontantCredit = 250m },
            };
            // The output list starts empty, so the single line asserted is the only one added by
            // the call.
            var lignes = new List<EcheancePourEdition>();

            IterationSuiviDesTiersRules.CalculSoldeEcheanceSuiteRegroupement(
                new Dictionary<Guid, List<EcheancePourEdition>> { { compteId, echeances } },
                new Dictionary<Guid, List<EcheancePourEdition>> { { compteId, reglements } },
                lignes);

            EcheancePourEdition reste = Assert.Single(lignes);
            // 250 - 100 - 100 leaves 50, which the test expects as one line with MontantCredit
            // -50.
            Assert.Equal(-50m, reste.MontantCredit);
        }
    }
}
