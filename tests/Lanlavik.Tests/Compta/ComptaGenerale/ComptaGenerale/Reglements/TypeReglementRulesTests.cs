using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public class TypeReglementRulesTests
    {
        // Code standard d'un mode de règlement : un code standard saisi comme code du mode est gardé
        // (en minuscules), sinon le code vient du type de règlement ; sans type, pas de code.
        [Fact]
        public void DonnerCodeTypeReglement_GardeUnCodeStandard_SinonPrendLeCodeDuType()
        {
            Assert.Equal("tn", TypeReglementRules.DonnerCodeTypeReglement("TN", TypeReglement.Cheque));
            Assert.Equal("ch", TypeReglementRules.DonnerCodeTypeReglement("CHQ1", TypeReglement.Cheque));
            Assert.Equal("vi", TypeReglementRules.DonnerCodeTypeReglement(null, TypeReglement.Virement));
            Assert.Equal(string.Empty, TypeReglementRules.DonnerCodeTypeReglement("XX", null));
            Assert.Equal(TypeReglement.Traite, TypeReglementRules.DonnerTypeReglement("tn"));
            Assert.Null(TypeReglementRules.DonnerTypeReglement("zz"));
        }
    }
}
