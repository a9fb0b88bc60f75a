using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale
{
    public class IntervalleDeCompteRulesTests
    {
        // Les intervalles qui se chevauchent sont fusionnés de proche en proche (une fusion peut en
        // appeler une autre), ceux qui restent disjoints sont gardés, le tout trié par borne de début.
        [Fact]
        public void OrganiserListeIntervalle_FusionneLesChevauchementsEnChaineEtTrie()
        {
            var intervalles = new List<IntervalleDeCompte>
            {
                new IntervalleDeCompte { CompteDebut = "600000", CompteFin = "699999" },
                new IntervalleDeCompte { CompteDebut = "411000", CompteFin = "419999" },
                new IntervalleDeCompte { CompteDebut = "401000", CompteFin = "405000" },
                new IntervalleDeCompte { CompteDebut = "404000", CompteFin = "412000" },
            };

            var organisee = IntervalleDeCompteRules.OrganiserListeIntervalle(intervalles);

            Assert.Equal(new[] { "401000", "600000" }, organisee.ConvertAll(i => i.CompteDebut));
            Assert.Equal(new[] { "419999", "699999" }, organisee.ConvertAll(i => i.CompteFin));
            Assert.Equal(4, intervalles.Count);
        }
    }
}
