using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Export;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Export
{
    public class ExportFichierFormatCfonbRulesTests
    {
        // Export Cfonb d'un montant qui a moins de décimales que le nombre déclaré : les décimales
        // manquantes sont des zéros (123,4 sur 2 décimales donne 12340).
        [Fact]
        public void ConvertirDecimalEnChaineSansVirgule_MoinsDeDecimales_CompleteParDesZeros()
        {
            CultureInfo cultureAvant = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                Assert.Equal("12340", ExportFichierFormatCfonbRules.ConvertirDecimalEnChaineSansVirgule(123.4m, 2));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultureAvant;
            }
        }

        // Soldes de trois relevés : la deuxième paire passe d'un solde créditeur à un solde
        // débiteur, elle est signalée même si la première paire concorde.
        [Fact]
        public void ControlerSoldesReleve_PaireSansSoldeComparable_EstSignalee()
        {
            var releves = new List<ReleveBancaire>
            {
                new ReleveBancaire { NouveauSoldeCredit = 100m },
                new ReleveBancaire { AncienSoldeCredit = 100m, NouveauSoldeCredit = 50m },
                new ReleveBancaire { AncienSoldeDebit = 50m }
            };

            Assert.NotEqual(string.Empty, ExportFichierFormatCfonbRules.ControlerSoldesReleve(null, releves, "0001", "D1", "Dossier"));
        }
    }
}
