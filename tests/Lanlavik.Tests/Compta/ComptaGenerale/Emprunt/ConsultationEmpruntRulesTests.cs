/*
 * Tests which insurance or other-fees rate ConsultationEmpruntRules returns as current for a loan
 * whose realisation date equals the period start, with null as the second argument. The
 * EmpruntEntite alias separates the Emprunt class from the Emprunt namespace.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Xunit;
using EmpruntEntite = Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt
{
    public class ConsultationEmpruntRulesTests
    {
        // Consultation d'un emprunt réalisé le jour même du début de période, sans échéance
        // d'assurance dans la période : le taux d'assurance en cours est le premier taux.
        [Fact]
        public void CalculChangementTauxAssurances_PremierTauxPourUnEmpruntRealiseEnDebutDePeriode()
        {
            var debut = new DateTime(2024, 1, 1);
            var emprunt = new EmpruntEntite
            {
                CriteresCalculEcheancier = new CriteresCalculEcheancierEmprunt
                {
                    CriteresSimples = new CriteresSimplesCalculEcheancierComptable { DateRealisation = debut },
                },
            };
            var premier = new TauxEtenduEmprunt { TauxComptable = new TauxEtenduEmpruntComptable { Date = debut } };
            // The second rate is dated 1 July 2024, after the period start, so returning it
            // instead of the first one would fail the test.
            var taux = new List<TauxEtenduEmprunt> { premier, new TauxEtenduEmprunt { TauxComptable = new TauxEtenduEmpruntComptable { Date = new DateTime(2024, 7, 1) } } };

            // Assert.Same checks reference identity, so the method must return the list element
            // itself rather than an equal copy.
            Assert.Same(premier, ConsultationEmpruntRules.CalculChangementTauxAssurancesOuAutresFraisCourantPourDerniereEcheanceAssurancesOuAutresFraisPeriode(taux, null, debut, emprunt));
        }
    }
}
