using System.Linq;
using Lanlavik.CFGIP.Common.Rules;
using Xunit;

namespace Lanlavik.Tests.CFGIP.Common.Rules
{
    public class DomaineRulesTests
    {
        // Le code pays de la licence choisit le domaine référentiel (casse ignorée, Lanlavik 101 par
        // défaut) ; chaque domaine de la liste référentielle est reconnu comme tel, le domaine
        // commun 100 ne l'est pas.
        [Fact]
        public void DonneDomaineReferentiel_MapsTheLicenceCountryToAReferenceDomain()
        {
            Assert.Equal(DomaineRules.ObtenirDomaineReferentielBelgiqueFrancais(), DomaineRules.DonneDomaineReferentiel("bel"));
            Assert.Equal(DomaineRules.ObtenirDomaineReferentielSuisseFrancais(), DomaineRules.DonneDomaineReferentiel("CHE"));
            Assert.Equal(DomaineRules.ObtenirDomaineReferentielTestAnglais(), DomaineRules.DonneDomaineReferentiel("GBR"));
            Assert.Equal(DomaineRules.ObtenirDomaineReferentielPaysBas(), DomaineRules.DonneDomaineReferentiel("NLD"));
            Assert.Equal(101, DomaineRules.DonneDomaineReferentiel("FRA"));

            int[] referentiels = DomaineRules.RetournerListeDomaineReferentiel().Split(',').Select(int.Parse).ToArray();
            Assert.Equal(10, referentiels.Distinct().Count());
            Assert.All(referentiels, d => Assert.True(DomaineRules.EstDomaineReferentiel(d)));
            Assert.False(DomaineRules.EstDomaineReferentiel(DomaineRules.ObtenirDomaineCommun()));
            Assert.True(DomaineRules.EstDomaineCommun(100));
        }
    }
}
