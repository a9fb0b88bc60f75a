using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    public class CalculIndicateurRulesTests
    {
        // Indicateur de tableau de bord « A signe B », mois par mois : un mois absent d'un opérande
        // compte pour 0 en somme ou différence et donne 0 pour un produit ; une division par zéro
        // donne 0 ; seuls les mois demandés sont gardés.
        [Fact]
        public void ObtenirOperandeSigne_CombineMoisParMois()
        {
            var janvier = new DateTime(2024, 1, 1);
            var fevrier = new DateTime(2024, 2, 1);
            var mars = new DateTime(2024, 3, 1);
            var mois = new List<DateTime> { janvier, fevrier, mars };
            var a = new Dictionary<DateTime, decimal> { { janvier, 10m }, { fevrier, 4m }, { new DateTime(2024, 4, 1), 99m } };
            var b = new Dictionary<DateTime, decimal> { { janvier, 0m }, { mars, 3m } };

            Assert.Equal(new[] { 10m, 4m, -3m }, CalculIndicateurRules.ObtenirOperandeSigne(a, b, SigneIndicateur.SigneMoins, mois).Values.ToArray());
            Assert.Equal(new[] { 0m, 0m, 0m }, CalculIndicateurRules.ObtenirOperandeSigne(a, b, SigneIndicateur.SigneMultplier, mois).Values.ToArray());
            Assert.Equal(0m, CalculIndicateurRules.ObtenirOperandeSigne(a, b, SigneIndicateur.SigneDiviser, mois)[janvier]);
            Assert.Equal(mois, CalculIndicateurRules.ObtenirOperandeSigne(a, b, SigneIndicateur.SignePlus, mois).Keys.ToList());
        }
    }
}
