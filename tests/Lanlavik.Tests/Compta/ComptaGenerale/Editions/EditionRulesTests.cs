using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Editions
{
    public class EditionRulesTests
    {
        private static List<CorrespondanceIterationChampCle> DeuxClesPourIteration()
        {
            return new List<CorrespondanceIterationChampCle>
            {
                new CorrespondanceIterationChampCle { NomIteration = "TIERS", ChampCle = "TIE_ID", SuffixeTableTempo = "_T" },
                new CorrespondanceIterationChampCle { NomIteration = "TIERS", ChampCle = "CPT_ID", SuffixeTableTempo = "_T" },
            };
        }

        // Avec deux champs clés, l'index regroupé de la table d'itération nomme chaque clé puis
        // le compteur de ligne une seule fois.
        [Fact]
        public void CreerRequeteEdition_DeuxCles_CompteurLigneUneSeuleFoisDansIndex()
        {
            string requete = EditionRules.CreerRequeteEdition("#EDITION", DeuxClesPourIteration(), "WITH CTE AS (SELECT 1 AS A)", "TIERS");

            string index = Regex.Match(requete, @"CREATE CLUSTERED INDEX [^(]*\(([^;]*)\);").Groups[1].Value;
            Assert.Equal(new[] { "TIE_ID ASC", "CPT_ID ASC", "CompteurLigne ASC" }, index.Split(',').Select(c => c.Trim()).ToArray());
        }

        // Avec deux champs clés, la jointure de l'itération n'a qu'une clause ON, la seconde clé
        // s'y ajoute par AND.
        [Fact]
        public void ConstruireRequeteSelection_DeuxCles_UneSeuleClauseOnParJointure()
        {
            string requete = EditionRules.ConstruireRequeteSelection(0, "#EDITION", null, DeuxClesPourIteration(), new List<string> { "TIERS" });

            Assert.Single(Regex.Matches(requete, @"^ON ", RegexOptions.Multiline).Cast<Match>());
            Assert.Contains("AND tableIndex.[CPT_ID]=_T.[CPT_ID]", requete);
        }
    }
}
