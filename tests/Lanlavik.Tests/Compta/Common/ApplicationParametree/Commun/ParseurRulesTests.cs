using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Commun
{
    public class ParseurRulesTests
    {
        // Dans une fonction comptable, le compte de fin ne peut précéder le compte de début ; une
        // borne absente ne se contrôle pas.
        [Fact]
        public void VerifierCompteFinSuperieurCompteDebut_RefusesAnEndAccountBeforeTheStartAccount()
        {
            Assert.True(ParseurRules.VerifierCompteFinSuperieurCompteDebut("401", "411").IsSuccess);
            Assert.False(ParseurRules.VerifierCompteFinSuperieurCompteDebut("411", "401").IsSuccess);
            Assert.True(ParseurRules.VerifierCompteFinSuperieurCompteDebut("411", null).IsSuccess);
        }

        // Les fonctions comptables d'une formule portent sur la même période, même quand chacune
        // se trouve sous un opérateur de la formule : (SOLDE(..., N) + 1) - (SOLDE(..., N-1) + 1).
        [Fact]
        public void VerifierArgumentPeriodeFonctionComptable_ComparesPeriodsInsideBothSubtrees()
        {
            Assert.True(ParseurRules.VerifierArgumentPeriodeFonctionComptable(Soustraction(SoldePlusUn("N"), SoldePlusUn("N"))).IsSuccess);
            Assert.False(ParseurRules.VerifierArgumentPeriodeFonctionComptable(Soustraction(SoldePlusUn("N"), SoldePlusUn("N-1"))).IsSuccess);
        }

        private static NoeudBinaire SoldePlusUn(string periode)
        {
            var solde = new NoeudFonctionComptable { Operateur = EnumOperateurFonctionComptable.Solde, ArgumentPeriode = new NoeudConstant { Valeur = periode } };
            return new NoeudBinaire { Operateur = EnumOperateurBinaire.Plus, FilsGauche = solde, FilsDroit = new NoeudConstant { Valeur = 1 } };
        }

        private static NoeudBinaire Soustraction(Noeud gauche, Noeud droit)
        {
            return new NoeudBinaire { Operateur = EnumOperateurBinaire.Moins, FilsGauche = gauche, FilsDroit = droit };
        }
    }
}
