using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class EcheanceRulesTests
    {
        private static Compte Compte(TypeDelaiRglt? type, UniteDelaiRglt? unite, int delai, UniteDelaiRglt? uniteApres = null, int delaiApres = 0)
        {
            return new Compte { CompteParamSaisie = new CompteParamSaisie { TypeDelaiRgltId = type, UniteDelaiApresDtFactureId = unite, DelaiApresDtFacture = delai, UniteDelaiApresFinDecadeId = uniteApres, DelaiApresFinDecade = delaiApres } };
        }

        // L'échéance suit les conditions de règlement du compte : délai à date, fin de décade
        // (le 10, le 20, le 30 ou la fin de février), fin de mois puis second délai.
        [Fact]
        public void CalculerDateEcheance_FollowsTheAccountsPaymentTerms()
        {
            var piece = new DateTime(2026, 1, 15);

            Assert.Equal(new DateTime(2026, 2, 14), EcheanceRules.CalculerDateEcheance(piece, Compte(TypeDelaiRglt.Date, UniteDelaiRglt.Jour, 30)));
            Assert.Equal(new DateTime(2026, 2, 28), EcheanceRules.CalculerDateEcheance(piece, Compte(TypeDelaiRglt.Decade, UniteDelaiRglt.Jour, 40)));
            Assert.Equal(new DateTime(2026, 3, 10), EcheanceRules.CalculerDateEcheance(piece, Compte(TypeDelaiRglt.FinDeMois, UniteDelaiRglt.Mois, 1, UniteDelaiRglt.Jour, 10)));
            Assert.Null(EcheanceRules.CalculerDateEcheance(piece, Compte(null, UniteDelaiRglt.Jour, 30)));
        }

        // Sans date de pièce, un compte réglé en fin de décade ne donne pas d'échéance.
        [Fact]
        public void CalculerDateEcheance_GivesNoDateForDecadeTermsWithoutAPieceDate()
        {
            Assert.Null(EcheanceRules.CalculerDateEcheance(null, Compte(TypeDelaiRglt.Decade, UniteDelaiRglt.Jour, 40)));
        }
    }
}
