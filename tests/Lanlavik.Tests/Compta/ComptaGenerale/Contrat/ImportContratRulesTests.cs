/*
 * Checks that VerifierCoherenceContrat flags an imported contract whose economic depreciation
 * exceeds its amount to depreciate. The Verifier helper builds a minimal contract with one
 * depreciation line, runs the rule and returns the BusinessResult it filled.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.MoteurComptable.Common;
using Lanlavik.Compta.MoteurComptable.Immobilisation;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Contrat
{
    public class ImportContratRulesTests
    {
        /// <summary>
        /// montantAmortir goes to the depreciation criteria, while montantAmort and
        /// montantAmortAnterieur go to the single economic depreciation line.
        /// </summary>
        private static BusinessResult Verifier(decimal montantAmortir, decimal montantAmort, decimal montantAmortAnterieur)
        {
            var contrat = new global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat
            {
                Description = new DescriptionContrat { CompteContratId = Guid.NewGuid(), DateRealisation = new DateTime(2023, 1, 1) },
                ImmoContrat = new ImmoContrat
                {
                    CriteresAmortissement = new CriteresSimplesImmoComptable { MontantAmort = montantAmortir },
                    AmortissementImmo = new List<AmortissementImmoContrat>
                    {
                        new AmortissementImmoContrat { Amortissement = new AmortissementImmoComptable { AmortEconomique = new MontantAmortImmoComptable { MontantAmort = montantAmort, MontantAmortAnterieur = montantAmortAnterieur } } },
                    },
                },
            };
            // The result is created here and passed in, so the test reads whatever violations the
            // rule adds to it.
            var br = new BusinessResult();
            ImportContratRules.VerifierCoherenceContrat(contrat, br);
            return br;
        }

        // Contrat importé : la somme des amortissements économiques ne doit pas dépasser le montant à
        // amortir ; une somme inférieure est acceptée.
        [Fact]
        public void VerifierCoherenceContrat_SignaleDesAmortissementsSuperieursAuMontantAAmortir()
        {
            // The asserts filter on this one error code, so any other violation raised on this
            // sparse contract does not affect them.
            int erreur = BusinessErrorKindsMoteurComptable.Immobilisation.MontantAmortirInferieurSommeAmortissements;

            // 800 + 300 = 1100 is above 1000, so the error is expected.
            Assert.True(Verifier(1000m, 800m, 300m).HasViolations(erreur));
            // 500 + 100 = 600 stays below 1000, so the contract is accepted.
            Assert.False(Verifier(1000m, 500m, 100m).HasViolations(erreur));
        }
    }
}
