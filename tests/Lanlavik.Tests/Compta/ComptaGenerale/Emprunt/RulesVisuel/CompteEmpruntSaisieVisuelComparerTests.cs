using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieCompteEmprunt;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
    public class CompteEmpruntSaisieVisuelComparerTests
    {
        // Plan des comptes d'emprunt : à radical égal, une ligne de groupe dont le radical est le
        // code du compte se classe par code ; l'ordre ne dépend pas du sens de la comparaison.
        [Fact]
        public void Compare_GroupRowWhoseRadicalIsTheAccountCode_GivesOppositeSignsBothWays()
        {
            var groupe = new CompteEmpruntSaisieVisuel { Code = "1640", RadicalAssocie = "1641", Niveau = EnumNiveauCompte.RadicalGroupe, NiveauCompte = EnumProvenance.Dossier };
            var compte = new CompteEmpruntSaisieVisuel { Code = "1641", RadicalAssocie = "1641", Niveau = EnumNiveauCompte.Compte, NiveauCompte = EnumProvenance.Dossier };
            var comparer = new CompteEmpruntSaisieVisuelComparer();

            Assert.True(comparer.Compare(groupe, compte) < 0);
            Assert.True(comparer.Compare(compte, groupe) > 0);
        }
    }
}
