using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.UIRules;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Tiers.UIRules
{
    public class CompteBancaireUIRulesTests
    {
        // Saisie d'un compte bancaire : la clé RIB (lettres du compte converties) et l'IBAN se calculent
        // depuis banque, guichet et compte ; un IBAN français se redécoupe en RIB, un autre pays non ;
        // une partie manquante ne donne pas d'IBAN.
        [Fact]
        public void CleRibEtIban_SeCalculentDepuisLeRib_EtLIbanFrancaisSeRedecoupe()
        {
            Assert.Equal("06", CompteBancaireUIRules.CalculerCleRIB("20041", "01005", "0500013M026"));
            var compte = new CompteBancaire { Pays = "FR", CodeBanque = "20041", CodeGuichet = "01005", NumeroCompte = "0500013M026", CleRib = "06" };
            Assert.Equal("FR1420041010050500013M02606", CompteBancaireUIRules.GenererIBAN(compte));

            CompteBancaireUIRules.CalculerRIBDepuisIBAN("FR1420041010050500013M02606", out var numero, out var cle, out var guichet, out var banque);
            Assert.Equal(new[] { "20041", "01005", "0500013M026", "06" }, new[] { banque, guichet, numero, cle });
            CompteBancaireUIRules.CalculerRIBDepuisIBAN("DE89370400440532013000", out numero, out cle, out guichet, out banque);
            Assert.Null(banque);

            compte.CleRib = null;
            Assert.Equal(string.Empty, CompteBancaireUIRules.GenererIBAN(compte));
        }
    }
}
