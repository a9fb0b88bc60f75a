using System.Collections.Generic;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Rules.Tiers
{
    public class EntrepriseRulesTests
    {
        // Un SIRET valide a 14 chiffres (espaces ignorés), un SIREN valide et une clé de Luhn juste
        // sur l'ensemble ; le SIREN et le NIC s'en déduisent et le recomposent.
        [Fact]
        public void EstSiretValide_ChecksTheLuhnKeysOfSirenAndSiret()
        {
            Assert.True(EntrepriseRules.EstSiretValide("123 456 782 00002"));
            Assert.False(EntrepriseRules.EstSiretValide("12345678200003"));
            Assert.False(EntrepriseRules.EstSiretValide("12345678900007"));
            Assert.False(EntrepriseRules.EstSiretValide("1234567820000"));
            Assert.False(EntrepriseRules.EstSirenValide("123456789"));

            Assert.Equal("123 456 782", EntrepriseRules.DeduireSirenDeSiret("123 456 782 00002"));
            Assert.Equal("00002", EntrepriseRules.DeduireNicDeSiret("123 456 782 00002"));
            Assert.Equal("12345678200002", EntrepriseRules.DonnerSiret("123456782", "00002"));
            Assert.Equal(string.Empty, EntrepriseRules.DonnerSiret(null, "00002"));
        }

        // Deux descriptions ne sont identiques que si les champs de tête, les mentions légales
        // (comparées par contenu) et chacune des parties comptable, fiscale, sociale et TVA le sont.
        [Fact]
        public void CompareEntrepriseDescription_ComparesEveryPart()
        {
            Assert.True(EntrepriseRules.CompareEntrepriseDescription(DonnerDescription(), DonnerDescription()));

            EntrepriseDescription fiscaleDifferente = DonnerDescription();
            fiscaleDifferente.InformationsFiscales.Cle = "B";
            Assert.False(EntrepriseRules.CompareEntrepriseDescription(DonnerDescription(), fiscaleDifferente));

            EntrepriseDescription denominationDifferente = DonnerDescription();
            denominationDifferente.Denomination = "Autre";
            denominationDifferente.MentionsLegales = null;
            EntrepriseDescription sansMentions = DonnerDescription();
            sansMentions.MentionsLegales = null;
            Assert.False(EntrepriseRules.CompareEntrepriseDescription(sansMentions, denominationDifferente));
        }

        // Un numéro de TVA trop court une fois les espaces retirés ne part pas au service et
        // rend un résultat vide, sans exception.
        [Fact]
        public void VerifierNumeroTVA_IgnoresANumberTooShortWithoutSpaces()
        {
            var resultat = EntrepriseRules.VerifierNumeroTVA("F ");

            Assert.True(resultat.IsSuccess);
            Assert.False(resultat.Value);
        }

        private static EntrepriseDescription DonnerDescription()
        {
            return new EntrepriseDescription
            {
                Denomination = "Entreprise",
                MentionsLegales = new List<string> { "Capital 1000" },
                InformationsComptables = new EntrepriseDescriptionInfosComptables(),
                InformationsFiscales = new EntrepriseDescriptionInfosFiscales { Cle = "A", IntegrationFiscale = new IntegrationFiscale() },
                InformationsSociales = new EntrepriseDescriptionInfosSociales(),
                InformationsTva = new EntrepriseDescriptionInfosTVA(),
            };
        }
    }
}
