/*
 * Tests the default exchange rate proposed for a foreign-currency entry, using an in-memory
 * IFournisseurDonneesDevise stub. The stub reports EUR as the base currency. It returns whatever
 * TauxBancaireFiscal sits in its Taux field, whatever currencies, date or rate type it is asked
 * for. The test therefore changes that one field between calls to reach each case.
 */
using System;
using TauxBancaireFiscal = Lanlavik.CFGIP.General.Production.Devises.TauxBancaireFiscal;
using TypeTauxConversion = Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.Dossiers.Devises
{
    public class DevisesRulesTests
    {
        private sealed class FournisseurEnMemoire : IFournisseurDonneesDevise
        {
            public TauxBancaireFiscal Taux;

            public BusinessResult<string> DonnerDeviseBase() => new BusinessResult<string> { Value = "EUR" };

            public BusinessResult<TauxBancaireFiscal> DonnerTauxChangeApplicable(string deviseDepart, string deviseArrivee, DateTime dateReference, TypeTauxConversion typeTaux)
                => new BusinessResult<TauxBancaireFiscal> { Value = Taux };
        }

        // Le taux proposé pour une écriture en devise est le taux fiscal du mois de l'écriture,
        // arrondi à 5 décimales ; un taux d'un autre mois ou absent donne 1 avec un avertissement ;
        // la devise de base vaut toujours 1.
        [Fact]
        public void DonnerTauxChangeParDefaut_TauxFiscalDuMoisSinonUn()
        {
            var fournisseur = new FournisseurEnMemoire { Taux = new TauxBancaireFiscal { Date = new DateTime(2024, 5, 2), TauxFiscal = 1.0823456m } };
            var dateEcriture = new DateTime(2024, 5, 20);

            var duMois = DevisesRules.DonnerTauxChangeParDefaut("USD", dateEcriture, TypeTauxConversion.Fiscal, fournisseur);
            // 1.0823456 rounded to 5 decimals gives 1.08235, and the rate applies because its date
            // and the entry date fall in the same month.
            Assert.Equal(1.08235m, duMois.Value);
            Assert.Empty(duMois.AllWarnings());

            // This entry date falls in the month after the rate's date, so the rate is treated as
            // out of date.
            var perime = DevisesRules.DonnerTauxChangeParDefaut("USD", new DateTime(2024, 6, 3), TypeTauxConversion.Fiscal, fournisseur);
            Assert.Equal(1m, perime.Value);
            Assert.NotEmpty(perime.AllWarnings());

            // Setting Taux to null simulates a missing rate. The stub returns null for every later
            // call.
            fournisseur.Taux = null;
            Assert.NotEmpty(DevisesRules.DonnerTauxChangeParDefaut("USD", dateEcriture, TypeTauxConversion.Fiscal, fournisseur).AllWarnings());
            Assert.Equal(1m, DevisesRules.DonnerTauxChangeParDefaut("eur", dateEcriture, TypeTauxConversion.Fiscal, fournisseur).Value);
        }
    }
}
