/*
 * Checks that a tiers VAT movement on encaissement survives a round trip through the screen
 * transformation. ListeDeclTVATiersMvtVersListeDeclTVATiersMvtDetailUI turns the movement into UI
 * lines, and ListeDeclTVATiersMvtDetailUIVersListeDeclTVATiersMvt turns those lines back into
 * movements. The rebuilt movement is then compared with the input.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    public class DeclarationTVATiersMvtDetailUITransformationTests
    {
        // Un mouvement sur encaissement passe à l'écran en une seule ligne ; au retour, il garde ses
        // montants TTC et autres, sans ligne de détail.
        [Fact]
        public void AllerRetour_MouvementSurEncaissement_GardeSesMontants()
        {
            // The TTC credit of 120 and the other debit of 20 differ, so a swap between the two
            // fields would fail the amount asserts.
            var mouvement = new DeclarationTVATiersMvt
            {
                Id = Guid.NewGuid(),
                DossierId = Guid.NewGuid(),
                ModeTraitementEncais = ModeTraitementEncais.SurEncaissement,
                MontantTTCCredit = 120m,
                MontantAutreDebit = 20m,
                ListeTVATiersDetail = new List<DeclarationTVATiersDetail>()
            };

            // The input list holds only this movement, with an empty detail list.
            var lignes = DeclarationTVATiersMvtDetailUITransformation.ListeDeclTVATiersMvtVersListeDeclTVATiersMvtDetailUI(new List<DeclarationTVATiersMvt> { mouvement });
            var retour = DeclarationTVATiersMvtDetailUITransformation.ListeDeclTVATiersMvtDetailUIVersListeDeclTVATiersMvt(lignes);

            // Assert.Single fails if the round trip splits or drops the movement, and it returns
            // that one movement for the checks below.
            DeclarationTVATiersMvt reconstruit = Assert.Single(retour);
            Assert.Equal(120m, reconstruit.MontantTTCCredit);
            Assert.Equal(20m, reconstruit.MontantAutreDebit);
            // No detail line may appear on the way back, since none went in.
            Assert.Empty(reconstruit.ListeTVATiersDetail);
        }
    }
}
