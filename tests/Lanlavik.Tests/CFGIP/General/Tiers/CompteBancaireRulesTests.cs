using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Tiers;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Tiers
{
    public class CompteBancaireRulesTests
    {
        // Deux comptes d'un tiers sont en doublon s'ils ont le même IBAN (casse ignorée) ou le même
        // RIB ; deux comptes portant le même Id sont une erreur d'appel.
        [Fact]
        public void ExisteDoublonCompteBancaire_FindsTheSameIbanOrRibUnderAnotherId()
        {
            var compte = new CompteBancaire { Id = Guid.NewGuid(), Iban = "FR1420041010050500013M02606", CodeBanque = "20041", CodeGuichet = "01005", NumeroCompte = "0500013M026" };
            var memeIban = new CompteBancaire { Id = Guid.NewGuid(), Iban = "fr1420041010050500013m02606" };
            var memeRib = new CompteBancaire { Id = Guid.NewGuid(), CodeBanque = "20041", CodeGuichet = "01005", NumeroCompte = "0500013m026" };
            var autre = new CompteBancaire { Id = Guid.NewGuid(), Iban = "FR7630006000011234567890189", CodeBanque = "30006", CodeGuichet = "00001", NumeroCompte = "12345678901" };

            Assert.True(CompteBancaireRules.ExisteDoublonCompteBancaire(new List<CompteBancaire> { compte, memeIban }));
            Assert.True(CompteBancaireRules.ExisteDoublonCompteBancaire(new List<CompteBancaire> { compte, memeRib }));
            Assert.False(CompteBancaireRules.ExisteDoublonCompteBancaire(new List<CompteBancaire> { compte, autre }));
            Assert.Throws<ArgumentException>(() => CompteBancaireRules.ExisteDoublonCompteBancaire(new List<CompteBancaire> { compte, compte }));
        }

        // Deux comptes saisis par leur seul IBAN, sans code banque, guichet ni compte, ne sont en
        // doublon que si leurs IBAN sont égaux.
        [Fact]
        public void ExisteDoublonCompteBancaire_DoesNotMatchTwoDifferentIbansWithoutCodes()
        {
            var premier = new CompteBancaire { Id = Guid.NewGuid(), Iban = "FR1420041010050500013M02606" };
            var second = new CompteBancaire { Id = Guid.NewGuid(), Iban = "FR7630006000011234567890189" };

            Assert.False(CompteBancaireRules.ExisteDoublonCompteBancaire(new List<CompteBancaire> { premier, second }));
        }

        // Un compte se retrouve par ses codes banque, guichet et compte, ou à défaut par la partie
        // RIB de son IBAN.
        [Fact]
        public void DonnerCompteBancaire_MatchesTheRibCodesOrTheRibPartOfTheIban()
        {
            var parCodes = new CompteBancaire { Id = Guid.NewGuid(), CodeBanque = "30006", CodeGuichet = "00001", NumeroCompte = "12345678901" };
            var parIban = new CompteBancaire { Id = Guid.NewGuid(), Iban = "FR1420041010050500013M02606" };
            var comptes = new List<CompteBancaire> { parCodes, parIban };

            Assert.Same(parCodes, CompteBancaireRules.DonnerCompteBancaire(comptes, "30006", "00001", "12345678901"));
            Assert.Same(parIban, CompteBancaireRules.DonnerCompteBancaire(comptes, "20041", "01005", "0500013M026"));
            Assert.Null(CompteBancaireRules.DonnerCompteBancaire(comptes, "20041", "01005", "0500013M027"));
        }
    }
}
