using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class NumeroReglementRulesTests
    {
        // Le numéro de règlement suivant garde les zéros de tête et peut s'allonger jusqu'à huit caractères ;
        // le précédent les garde aussi.
        [Fact]
        public void IncrementerNumero_KeepsLeadingZerosAndTheEightCharacterLimit()
        {
            Assert.Equal("ASD0043", NumeroReglementRules.IncrementerNumero("ASD0042"));
            Assert.Equal("ASD10000", NumeroReglementRules.IncrementerNumero("ASD9999"));
            Assert.Equal("A0019", NumeroReglementRules.DecrementerNumero("A0020"));
        }

        // Les numéros se comparent par préfixe, puis par la valeur de leur suffixe numérique.
        [Fact]
        public void Comparer_OrdersByPrefixThenByTheNumberOfTheSuffix()
        {
            Assert.Equal(-1, NumeroReglementRules.Comparer("A9", "A10"));
            Assert.Equal(1, NumeroReglementRules.Comparer("B1", "A10"));
            Assert.Equal(-1, NumeroReglementRules.Comparer(null, "A1"));
        }

        // Deux numéros tout en chiffres se comparent par leur valeur, quel que soit leur nombre de chiffres.
        [Fact]
        public void Comparer_OrdersAllDigitNumbersByTheirValue()
        {
            Assert.Equal(-1, NumeroReglementRules.Comparer("9", "10"));
            Assert.Equal(1, NumeroReglementRules.Comparer("123", "45"));
        }
    }
}
