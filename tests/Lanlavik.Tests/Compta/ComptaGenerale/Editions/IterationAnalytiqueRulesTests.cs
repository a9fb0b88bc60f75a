/*
 * Checks that AlimenterCPTECEABase copies the unit of each quantity type of an account into its
 * own column of an edition row. The row is a dictionary keyed by column name, made of the prefix
 * "ECC_" plus UNQT1 or UNQT2. Both keys are present and null before the call, so the assertions
 * show which value landed where: KG for Quantite1 and L for Quantite2.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Editions
{
    public class IterationAnalytiqueRulesTests
    {
        // L'unité de la quantité 2 du compte est écrite dans sa propre colonne, et celle de la
        // quantité 1 dans la sienne.
        [Fact]
        public void AlimenterCPTECEABase_AlimenteUniteDeLaQuantite2()
        {
            var compte = new Compte
            {
                CompteInfosBase = new CompteInfosBase { Compte = "601000" },
                CompteInfosExercice = new CompteInfosExercice { Libelle = "Achats" },
                CompteInfosCompl = new CompteInfosCompl(),
                ListeDonneeExtraCompta = new List<CompteDonneeExtraCompta>
                {
                    new CompteDonneeExtraCompta { TypeAutreDonneeCpt = TypeAutreDonneeCpt.Quantite1, Unite = "KG" },
                    new CompteDonneeExtraCompta { TypeAutreDonneeCpt = TypeAutreDonneeCpt.Quantite2, Unite = "L" },
                }
            };
            // Only the two unit columns are created beforehand, because the test reads nothing
            // else from the row.
            var ligne = new Dictionary<string, object>
            {
                { "ECC_UNQT1", null },
                { "ECC_UNQT2", null },
            };

            IterationAnalytiqueRules.AlimenterCPTECEABase(ligne, "ECC_", compte, new CodeActivite { Code = "01", Decoupe = string.Empty });

            Assert.Equal("KG", ligne["ECC_UNQT1"]);
            Assert.Equal("L", ligne["ECC_UNQT2"]);
        }
    }
}
