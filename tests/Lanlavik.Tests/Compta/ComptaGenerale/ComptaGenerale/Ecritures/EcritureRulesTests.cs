using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class EcritureRulesTests
    {
        // Le fournisseur des écritures : il rend le dernier numéro de pièce du journal qu'on lui donne.
        private class FournisseurDernierNoPiece : RealProxy
        {
            public string DernierNoPieceJournal;

            public FournisseurDernierNoPiece() : base(typeof(IFournisseurDonneesEcriture)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "DonnerDernierNoPieceJournal")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                var resultat = new BusinessResult<string> { Value = DernierNoPieceJournal };
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Solde affiché d'une écriture : un débit supérieur au crédit donne un solde débiteur,
        // libellé comme celui du solde réel.
        [Fact]
        public void DonnerSoldeMontant_LabelsADebitBalanceAsDebit()
        {
            Assert.Equal(EcritureRules.DonnerSoldeMontantReel(150m, 100m, 2), EcritureRules.DonnerSoldeMontant(150m, 100m, 2));
            Assert.Equal(EcritureRules.DonnerSoldeMontantReel(100m, 150m, 2), EcritureRules.DonnerSoldeMontant(100m, 150m, 2));
        }

        // Numérotation par journal dans la même session : quand l'écriture précédente est dans un
        // autre journal, la base est le dernier numéro du journal courant, pas celui de l'autre.
        [Fact]
        public void DonnerDernierNoPieceParJournal_AutreJournal_LitLeJournalCourant()
        {
            var fournisseur = new FournisseurDernierNoPiece { DernierNoPieceJournal = "12" };

            BusinessResult<string> resultat = new EcritureRules().DonnerDernierNoPieceParJournal(Guid.NewGuid(), Guid.NewGuid(), true,
                Guid.NewGuid(), Guid.NewGuid(), "5", (IFournisseurDonneesEcriture)fournisseur.GetTransparentProxy());

            Assert.True(resultat.IsSuccess);
            Assert.Equal("12", resultat.Value);
        }
    }
}
