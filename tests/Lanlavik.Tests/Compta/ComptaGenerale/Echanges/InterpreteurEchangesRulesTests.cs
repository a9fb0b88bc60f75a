using System;
using System.Data;
using System.Globalization;
using System.Threading;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges
{
    public class InterpreteurEchangesRulesTests
    {
        // Un montant à virgule se lit de la même façon quelle que soit la culture du poste, même
        // quand celle-ci prend le point pour séparateur de milliers.
        [Fact]
        public void DonnerValeurColonneDecimal_LitLaVirguleCommeSeparateurDecimalSousToutesCultures()
        {
            var colonne = new DescriptionChampCOFTW { InfosChamp = new DataColumn("Montant", typeof(decimal)), Longueur = 9, IndiceDeDepart = 0 };
            CultureInfo cultureInitiale = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

                Assert.Equal(1234.56m, InterpreteurEchangesRules.DonnerValeurColonneDecimal("  1234,56", colonne));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultureInitiale;
            }
        }
    }
}
