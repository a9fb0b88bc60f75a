using Lanlavik.CFGIP.General.Production.FacturX;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Production.FacturX
{
    public class FacturXRulesTests
    {
        // Le type de taux de TVA comptable donne la catégorie de TVA Factur-X, la même en profil
        // basique et étendu ; un code inconnu (la casse compte) n'en donne aucune.
        [Theory]
        [InlineData("FL_A_PS_FR", "TauxStandard")]
        [InlineData("F_T_257B_S", "Autoliquidation")]
        [InlineData("E_V_BIEN", "AutoliquidationLivraisonIntracommunautaire")]
        [InlineData("XDE_VBBTOC", "ExempteExportHorsUE")]
        [InlineData("U_V_BIEN", "TauxZero")]
        [InlineData("DD_V_BIEN", "HorsPerimètreApplication")]
        [InlineData("fl_a_ps_fr", null)]
        public void ConvertirTypeTauxTvaVersCategorieTvaFacturX_GivesTheSameCategoryInBothProfiles(string typeTauxTva, string categorie)
        {
            Assert.Equal(categorie, FacturXRules.ConvertirTypeTauxTvaVersCategorieTvaFacturX(typeTauxTva)?.ToString());
            Assert.Equal(categorie, FacturXRules.ConvertirTypeTauxTvaVersCategorieTvaFacturXExtended(typeTauxTva)?.ToString());
        }
    }
}
