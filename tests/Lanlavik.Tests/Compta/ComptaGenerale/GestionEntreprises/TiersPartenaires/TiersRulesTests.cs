using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    public class TiersRulesTests
    {
        // Le SIRET d'un tiers n'est contrôlé (14 caractères, clé de Luhn) que pour la France,
        // pays par défaut quand il n'est pas saisi.
        [Fact]
        public void VerifierSIRET_NeControleQueLesTiersFrancais()
        {
            Assert.False(TiersRules.VerifierSIRET(null, "1234567820000").IsSuccess);
            Assert.True(TiersRules.VerifierSIRET("DE", "12345678200003").IsSuccess);
            Assert.True(TiersRules.VerifierSIRET("FR", string.Empty).IsSuccess);
        }

        // L'adresse imprimée se répartit ligne à ligne sur trois lignes, chacune coupée à 30 caractères.
        [Fact]
        public void ExtraireLignesAdresse_CoupeChaqueLigneATrenteCaracteres()
        {
            var info = new InfoTiersEdition();
            string premiere = "12 avenue des Champs de la Republique";
            string troisieme = "75008 Paris Cedex 08 Ile-de-France";

            TiersRules.ExtraireLignesAdresse(string.Join(Environment.NewLine, premiere, "Bat B", troisieme), info);

            Assert.Equal(premiere.Substring(0, 30), info.Adresse1);
            Assert.Equal("Bat B", info.Adresse2);
            Assert.Equal(troisieme.Substring(0, 30), info.Adresse3);
        }

        // Un numéro de TVA intracommunautaire français de 13 caractères doit porter le SIREN de
        // l'entreprise après le code pays et la clé.
        [Fact]
        public void VerifierNumTVAIntracom_RefuseUnSirenDifferentDeCeluiDeLEntreprise()
        {
            Assert.True(TiersRules.VerifierNumTVAIntracom("FR", "FR40303265045", "303265045").IsSuccess);
            Assert.False(TiersRules.VerifierNumTVAIntracom("FR", "FR40303265045", "732829320").IsSuccess);
        }

        // La copie d'un tiers à la fois client et fournisseur prend le nouvel identifiant et le
        // périmètre dans ses deux rôles.
        [Fact]
        public void DupliquerTiersRule_AffecteLeNouvelIdATousLesRoles()
        {
            var source = new ConteneurSaisieTiers { Client = new ClientCFGIP(), Fournisseur = new FournisseurCFGIP() };
            Guid nouvelId = Guid.NewGuid();
            Guid perimetreId = Guid.NewGuid();

            ConteneurSaisieTiers copie = TiersRules.DupliquerTiersRule(source, nouvelId, perimetreId, false, 0, false);

            Assert.Equal(nouvelId, copie.Client.TiersId);
            Assert.Equal(nouvelId, copie.Fournisseur.TiersId);
            Assert.Equal((Guid?)perimetreId, copie.Fournisseur.PerimetreId);
        }
    }
}
