/*
 * Checks that ModeleQuantiteUIRules.CalculerTotaux gives the same general total when run twice on
 * one model with a single cumulable quantity column.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    public class ModeleQuantiteUIRulesTests
    {
        /// <summary>
        /// Each line has one cell with order 1, matching the model's single column; the flags mark
        /// group total and general total lines.
        /// </summary>
        private static LigneActiviteUI Ligne(string regroupement, decimal? valeur, bool estTotal = false, bool estTotalGlobal = false)
        {
            return new LigneActiviteUI
            {
                Regroupement = regroupement,
                EstLigneTotal = estTotal,
                EstLigneTotalGlobal = estTotalGlobal,
                ListeCellule = new List<CelluleValeurQuantiteUI> { new CelluleValeurQuantiteUI { Ordre = 1, Valeur = valeur } },
            };
        }

        // Les totaux recalculés après une saisie restent ceux des lignes : le total général ne
        // cumule pas les calculs précédents.
        [Fact]
        public void CalculerTotaux_UnSecondCalculDonneLesMemesTotaux()
        {
            var totalGlobal = Ligne(null, null, estTotalGlobal: true);
            var modele = new ModeleQuantiteUI
            {
                ListeColonne = new List<ColonneQuantiteUI> { new ColonneQuantiteUI { Ordre = 1, EstQuantiteCumulable = true } },
                ListeLigne = new List<LigneActiviteUI> { Ligne("A", 5m), Ligne("A", 3m), Ligne("A", null, estTotal: true), Ligne("B", 2m), totalGlobal },
            };

            // The calculation runs twice on purpose. The general total must be 10 = 5 + 3 + 2 from
            // the value lines alone: not 20 from adding onto the first run's result, and without
            // counting the group A total line.
            ModeleQuantiteUIRules.CalculerTotaux(modele);
            ModeleQuantiteUIRules.CalculerTotaux(modele);

            Assert.Equal(10m, totalGlobal.ListeCellule[0].Valeur);
        }
    }
}
