using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public class ReleveBancaireRulesTests
    {
        // Filtre « Chèques payés » / « Remises de chèques » : une opération catégorisée chèque
        // (CCHQ) de solde débiteur est un chèque payé, de solde créditeur une remise.
        [Fact]
        public void FiltrerListeOperationReleveBancaire_ChequesCategorises_SuiventLeurSolde()
        {
            var chequeDebiteur = new OperationReleveBancaire { TypeOperationBancaireCode = "CCHQ", MontantDebit = 80m };
            var chequeCrediteur = new OperationReleveBancaire { TypeOperationBancaireCode = "CCHQ", MontantCredit = 200m };
            var operations = new List<OperationReleveBancaire> { chequeDebiteur, chequeCrediteur };

            var chequesPayes = ReleveBancaireRules.FiltrerListeOperationReleveBancaire(operations, new OperationReleveBancaireFiltre { CodeTypeOperation = "ChequesPayes" });
            var remises = ReleveBancaireRules.FiltrerListeOperationReleveBancaire(operations, new OperationReleveBancaireFiltre { CodeTypeOperation = "RemisesCheques" });

            Assert.Same(chequeDebiteur, chequesPayes.Single());
            Assert.Same(chequeCrediteur, remises.Single());
        }

        // Relevé d'un autre code banque pour un compte sans IBAN : il n'est pas associé à ce compte
        // mais à un nouveau compte, sans exception.
        [Fact]
        public void AssocieReleveACompteBancaire_CompteSansIban_CreeUnNouveauCompte()
        {
            var compteConnu = new CompteBancaire { CodeBanque = "30002", CodeGuichet = "00001", NumeroCompte = "0000012345A" };
            var dictionnaire = new Dictionary<CompteBancaire, List<ReleveBancaire>> { { compteConnu, new List<ReleveBancaire>() } };
            var compteReleve = new CompteBancaire { CodeBanque = "10107", CodeGuichet = "00001", NumeroCompte = "0000012345A" };

            ReleveBancaireRules.AssocieReleveACompteBancaire(dictionnaire, new ReleveBancaire(), compteReleve);

            Assert.Equal(2, dictionnaire.Count);
            Assert.Empty(dictionnaire[compteConnu]);
        }
    }
}
