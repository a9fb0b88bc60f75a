using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules
{
    public class SaisieTiersUIRulesTests
    {
        // Fiche tiers : le SIRET se découpe en SIREN (9 premiers caractères) et NIC (le reste) ;
        // un numéro de 9 caractères au plus reste le SIREN, sans NIC.
        [Fact]
        public void ObtenirSIRENEtNIC_SplitTheSiretAfterNineCharacters()
        {
            Assert.Equal("123456789", SaisieTiersUIRules.ObtenirSIREN("12345678900017"));
            Assert.Equal("00017", SaisieTiersUIRules.ObtenirNIC("12345678900017"));

            Assert.Equal("123456789", SaisieTiersUIRules.ObtenirSIREN("123456789"));
            Assert.Equal("", SaisieTiersUIRules.ObtenirNIC("123456789"));
            Assert.Null(SaisieTiersUIRules.ObtenirSIREN(null));
            Assert.Equal("", SaisieTiersUIRules.ObtenirNIC(null));
        }

        // Un tiers ne passe pas de particulier à société ou entreprise individuelle, ni l'inverse ;
        // entre société et entreprise individuelle le changement est permis.
        [Fact]
        public void VerifierModificationTypeDenomination_RefusesCrossingThePrivatePersonLine()
        {
            Assert.False(SaisieTiersUIRules.VerifierModificationTypeDenomination(TypeDenomination.Societe, TypeDenomination.Particulier).IsSuccess);
            Assert.False(SaisieTiersUIRules.VerifierModificationTypeDenomination(TypeDenomination.EntrepriseIndividuelle, TypeDenomination.Particulier).IsSuccess);
            Assert.False(SaisieTiersUIRules.VerifierModificationTypeDenomination(TypeDenomination.Particulier, TypeDenomination.Societe).IsSuccess);
            Assert.False(SaisieTiersUIRules.VerifierModificationTypeDenomination(TypeDenomination.Particulier, TypeDenomination.EntrepriseIndividuelle).IsSuccess);

            Assert.True(SaisieTiersUIRules.VerifierModificationTypeDenomination(TypeDenomination.Societe, TypeDenomination.EntrepriseIndividuelle).IsSuccess);
            Assert.True(SaisieTiersUIRules.VerifierModificationTypeDenomination(TypeDenomination.Particulier, TypeDenomination.Particulier).IsSuccess);
        }
    }
}
