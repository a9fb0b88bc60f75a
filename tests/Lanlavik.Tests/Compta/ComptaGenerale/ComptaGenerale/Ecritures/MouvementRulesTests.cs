using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class MouvementRulesTests
    {
        // Montants d'un mouvement : un montant est obligatoire, débit et crédit à la fois sont refusés,
        // débit et crédit à zéro sont acceptés en vidant le crédit.
        [Fact]
        public void ControlerMontantDebitCredit_ExigeUnSeulMontant()
        {
            var rules = new MouvementRules();
            var sansMontant = new MvtInfosBase { NoOrdre = 1 };
            var lesDeux = new MvtInfosBase { NoOrdre = 2, MontantDebit = 10m, MontantCredit = 5m };
            var zeros = new MvtInfosBase { NoOrdre = 3, MontantDebit = 0m, MontantCredit = 0m };
            var debit = new MvtInfosBase { NoOrdre = 4, MontantDebit = 10m, MontantCredit = 0m };

            Assert.False(rules.ControlerMontantDebitCredit(sansMontant).IsSuccess);
            Assert.False(rules.ControlerMontantDebitCredit(lesDeux).IsSuccess);
            Assert.True(rules.ControlerMontantDebitCredit(zeros).IsSuccess);
            Assert.Null(zeros.MontantCredit);
            Assert.True(rules.ControlerMontantDebitCredit(debit).IsSuccess);
        }

        // Comparaison de deux lignes qui ne diffèrent que par leurs montants en devise : exclure
        // MontantDevise les rend identiques.
        [Fact]
        public void EstMouvementIdentique_MontantDeviseExclu_IgnoreLesMontantsEnDevise()
        {
            var ligne = new Mouvement { MvtInfosComplementaire = new MvtInfosComplementaire { DeviseId = "USD", MontantCreditDevise = 100m } };
            var ligneOrigine = new Mouvement { MvtInfosComplementaire = new MvtInfosComplementaire { DeviseId = "USD", MontantCreditDevise = 90m } };

            Assert.True(MouvementRules.EstMouvementIdentique(ligne, ligneOrigine, ChampsAExclure.MontantDevise));
            Assert.False(MouvementRules.EstMouvementIdentique(ligne, ligneOrigine));
        }

        // Échéances d'une ligne en devise au crédit dont le débit vaut 0 : la dernière échéance est
        // ajustée sur le montant crédit, pas sur 0.
        [Fact]
        public void MiseAJourMontantDeviseEcheance_DebitZero_GardeLeMontantCredit()
        {
            var mouvement = new Mouvement
            {
                MvtInfosBase = new MvtInfosBase { MontantDebit = 0m, MontantCredit = 120m },
                MvtInfosComplementaire = new MvtInfosComplementaire { DeviseId = "USD", TauxChange = 1m },
                ListeEcheanceMouvement = new List<EcheanceMouvement> { new EcheanceMouvement { Montant = 120m } }
            };
            var representation = new RepresentationMouvement();
            representation.InitialiserRepresentationMvt(mouvement);

            MouvementRules.MiseAJourMontantDeviseEcheance(representation, 2);

            Assert.Equal(120m, mouvement.ListeEcheanceMouvement[0].Montant);
        }
    }
}
