using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class TeletransmissionRulesTests
    {
        // Une déclaration ne part que validée ; un acompte part aussi une fois l'acompte validé ;
        // le refus porte le code d'erreur de l'état.
        [Fact]
        public void Teletransmission_SelonEtatDeLaDeclaration()
        {
            Assert.True(TeletransmissionRules.VerifierPossibiliteTeletransDeclSelonEtat(EtatDeclarationTVA.Validee).IsSuccess);
            var refus = TeletransmissionRules.VerifierPossibiliteTeletransDeclSelonEtat(EtatDeclarationTVA.AccompteValide);
            Assert.False(refus.IsSuccess);
            Assert.Equal(TVAErrorsCodes.EtatKO, refus.AllErrors().Single().IdResource.Single());

            Assert.True(TeletransmissionRules.VerifierPossibiliteTeletransAcompteSelonEtat(EtatDeclarationTVA.AccompteValide).IsSuccess);
            Assert.False(TeletransmissionRules.VerifierPossibiliteTeletransAcompteSelonEtat(EtatDeclarationTVA.Calculee).IsSuccess);
        }

        // Un compte bancaire n'est exigé que pour un paiement dû hors « sans règlement », ou pour
        // un remboursement ; le compte retenu est le premier de la déclaration encore actif.
        [Fact]
        public void ComptesBancaires_ExigesEtActifs()
        {
            Assert.False(TeletransmissionRules.ControlerPresenceCompteBancaire(false, 100m, 0).IsSuccess);
            Assert.True(TeletransmissionRules.ControlerPresenceCompteBancaire(true, 100m, 0).IsSuccess);
            Assert.True(TeletransmissionRules.ControlerPresenceCompteBancaire(false, 0m, 0).IsSuccess);
            Assert.False(TeletransmissionRules.ControlerPresenceCompteBancaireRemboursement(50m, null).IsSuccess);
            Assert.True(TeletransmissionRules.ControlerPresenceCompteBancaireRemboursement(50m, Guid.NewGuid()).IsSuccess);

            var desactive = new CompteBancaire { Id = Guid.NewGuid(), DateDesactivation = DateTime.Now.AddDays(-1) };
            var aDesactiver = new CompteBancaire { Id = Guid.NewGuid(), DateDesactivation = DateTime.Now.AddDays(1) };
            var comptesCFGIP = new List<CompteBancaire> { desactive, aDesactiver };
            var inconnu = new DeclTvaCptBancaire { CompteBancaireId = Guid.NewGuid() };
            var cptDesactive = new DeclTvaCptBancaire { CompteBancaireId = desactive.Id };
            var cptActif = new DeclTvaCptBancaire { CompteBancaireId = aDesactiver.Id };

            Assert.Same(cptActif, TeletransmissionRules.ObtenirCompteBancaireActifDeclarationTVA(new List<DeclTvaCptBancaire> { inconnu, cptDesactive, cptActif }, comptesCFGIP));
            Assert.False(TeletransmissionRules.VerifierListeComptesBancairesActifs(new List<DeclTvaCptBancaire> { cptActif, cptDesactive }, comptesCFGIP));
            Assert.False(TeletransmissionRules.VerifierCompteBancaireActif(aDesactiver.Id, new List<CompteBancaire>()));
        }

        // Une ligne de déclaration ne part jamais « sans règlement » ; une autre ligne le devient
        // tant que son envoi n'est pas généré, sinon elle garde son choix d'origine.
        [Fact]
        public void CalculerEnvoiEdiSansReglement_SelonLigneEtEnvoi()
        {
            Assert.False(TeletransmissionRules.CalculerEnvoiEdiSansReglement(EtatEnvoiDeclarationTVA.NonGenere, TypeGeneration.Declaration, true));
            Assert.True(TeletransmissionRules.CalculerEnvoiEdiSansReglement(EtatEnvoiDeclarationTVA.NonGenere, TypeGeneration.Acompte, false));
            Assert.False(TeletransmissionRules.CalculerEnvoiEdiSansReglement(EtatEnvoiDeclarationTVA.Envoyee, TypeGeneration.Acompte, false));
            Assert.True(TeletransmissionRules.CalculerEnvoiEdiSansReglement(EtatEnvoiDeclarationTVA.Envoyee, TypeGeneration.Avoir, true));
        }
    }
}
