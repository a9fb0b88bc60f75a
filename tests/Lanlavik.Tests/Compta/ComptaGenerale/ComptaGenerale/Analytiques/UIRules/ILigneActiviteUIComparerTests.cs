using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    public class ILigneActiviteUIComparerTests
    {
        private static LigneActiviteUI Ligne(string regroupement, string code, bool estTotal = false)
        {
            return new LigneActiviteUI { Regroupement = regroupement, LibelleActivite = code, EstLigneTotal = estTotal, CodeActivite = new CodeActivite { Code = code } };
        }

        // Les lignes d'activité se rangent par regroupement (les lignes sans regroupement à la fin),
        // puis par code d'activité, la ligne de total venant après les lignes de son regroupement.
        [Fact]
        public void Compare_SortsByGroupingThenCodeWithTotalsLast()
        {
            var lignes = new List<LigneActiviteUI>
            {
                Ligne("", "100"),
                Ligne("Produits", "701"),
                Ligne("Charges", "Total charges", true),
                Ligne("Charges", "611"),
                Ligne("Charges", "601")
            };

            lignes.Sort(new ILigneActiviteUIComparer());

            Assert.Equal(new[] { "601", "611", "Total charges", "701", "100" }, lignes.Select(l => l.LibelleActivite).ToArray());
        }
    }
}
