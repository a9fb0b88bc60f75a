using System;
using Lanlavik.CFGIP.General.Production.Devises;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Production.Devises
{
    public class DevisesRulesTests
    {
        // Un montant ne peut pas avoir plus de décimales que la précision de sa devise ; un montant
        // nul passe toujours, une devise absente est refusée.
        [Fact]
        public void ControlerNbDecimales_RejectsMoreDecimalsThanTheCurrencyPrecision()
        {
            var euro = new Devise { Id = "EUR", Symbole = "€", PrecisionPu = 2 };

            Assert.True(DevisesRules.ControlerNbDecimales(12.34m, euro).IsSuccess);
            Assert.False(DevisesRules.ControlerNbDecimales(12.345m, euro).IsSuccess);
            Assert.True(DevisesRules.ControlerNbDecimales(0m, euro).IsSuccess);
            Assert.ThrowsAny<ArgumentException>(() => DevisesRules.ControlerNbDecimales(0m, null));
        }

        // À l'import des taux, deux taux se confondent seulement s'ils ont la même date et la même
        // devise d'arrivée.
        [Fact]
        public void ObtenirKeyDicoPourImport_KeysARateByItsDateAndTargetCurrency()
        {
            var date = new DateTime(2024, 3, 1);
            string cle = DevisesRules.ObtenirKeyDicoPourImport(new TauxBancaireFiscal { Date = date, DeviseArrivee = "USD", TauxBancaire = 1.08m });

            Assert.Equal(cle, DevisesRules.ObtenirKeyDicoPourImport(new TauxBancaireFiscal { Date = date, DeviseArrivee = "USD", TauxFiscal = 0.92m }));
            Assert.NotEqual(cle, DevisesRules.ObtenirKeyDicoPourImport(new TauxBancaireFiscal { Date = date, DeviseArrivee = "GBP" }));
            Assert.NotEqual(cle, DevisesRules.ObtenirKeyDicoPourImport(new TauxBancaireFiscal { Date = date.AddDays(1), DeviseArrivee = "USD" }));
            Assert.Equal(string.Empty, DevisesRules.ObtenirKeyDicoPourImport(null));
        }
    }
}
