using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class CodeLettrageRulesTests
    {
        // Le code de lettrage suivant : incrément de droite à gauche avec retenue (Z -> A, 9 -> 0),
        // "AAA" quand il n'y a pas encore de code, "ZZZ" revient à "AAA".
        [Fact]
        public void IncrementerCodeLettrage_CarriesFromTheRight_AndStartsAtAAA()
        {
            Assert.Equal("AAA", CodeLettrageRules.IncrementerCodeLettrage(null).Value);
            Assert.Equal("ABA", CodeLettrageRules.IncrementerCodeLettrage("AAZ").Value);
            Assert.Equal("B0", CodeLettrageRules.IncrementerCodeLettrage("A9").Value);
            Assert.Equal("AAA", CodeLettrageRules.IncrementerCodeLettrage("ZZZ").Value);
        }

        // Un caractère refusé, ou un code fait seulement de caractères spéciaux, ne s'incrémente pas.
        [Fact]
        public void IncrementerCodeLettrage_RefusesAForbiddenCharacter_AndACodeWithNothingToIncrement()
        {
            Assert.False(CodeLettrageRules.IncrementerCodeLettrage("A#").IsSuccess);
            Assert.False(CodeLettrageRules.IncrementerCodeLettrage("ab").IsSuccess);
        }
    }
}
