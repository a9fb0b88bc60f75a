using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    public class ConnaissanceHistoriqueRulesTests
    {
        // Un montant nul s'écrit "0" et un montant inférieur à un garde son zéro de tête.
        [Theory]
        [InlineData("0", "0")]
        [InlineData("0.5", "0.5")]
        public void Convertir_EcritLeMontantAvecUnPointEtSesChiffres(string montant, string attendu)
        {
            Assert.Equal(attendu, ConnaissanceHistoriqueRules.Convertir(decimal.Parse(montant, System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}
