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

        // Une dernière colonne de longueur variable qui commence après la fin d'une ligne trop
        // courte ne donne pas de valeur.
        [Fact]
        public void DonnerValeurColonneEnChaine_ColonneVariableAuDelaDeLaLigne_DonneNull()
        {
            var colonne = new DescriptionChampCOFTW { InfosChamp = new DataColumn("Libelle", typeof(string)), Longueur = 20, IndiceDeDepart = 10, LongueurVariable = true };

            Assert.Null(InterpreteurEchangesRules.DonnerValeurColonneEnChaine("ABC", colonne));
            Assert.Equal("DEF", InterpreteurEchangesRules.DonnerValeurColonneEnChaine("0123456789DEF", colonne));
        }
    }
}
