using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    public class IntervalleRulesTests
    {
        // Bornes numériques : le compte testé est complété à la largeur de la borne de début,
        // les deux bornes sont incluses.
        [Fact]
        public void TesterAppartenanceCompteAIntervalle_CompletesTheAccountToTheBoundsWidth()
        {
            Assert.True(IntervalleRules.TesterAppartenanceCompteAIntervalle("401000", "409999", "4011"));
            Assert.True(IntervalleRules.TesterAppartenanceCompteAIntervalle("401000", "409999", "409999"));
            Assert.False(IntervalleRules.TesterAppartenanceCompteAIntervalle("401000", "409999", "41"));
            Assert.False(IntervalleRules.TesterAppartenanceCompteAIntervalle("401000", "409999", null));
        }

        // La chaîne « début,fin;début,fin » que l'écran des intervalles affiche se relit en
        // intervalles ; un intervalle seul doit avoir exactement deux bornes.
        [Fact]
        public void SepareIntervallesComptes_ReadsBackWhatConcateneIntervallesComptesWrites()
        {
            var intervalles = new List<IntervalleDetail>
            {
                new IntervalleDetail { CompteDebut = "401", CompteFin = "409" },
                new IntervalleDetail { CompteDebut = "411", CompteFin = "419" },
            };

            string chaine = IntervalleRules.ConcateneIntervallesComptes(intervalles);
            var relus = IntervalleRules.SepareIntervallesComptes(chaine);

            Assert.Equal("401,409;411,419", chaine);
            Assert.True(relus.IsSuccess);
            Assert.Equal(new[] { "401", "411" }, relus.Value.ConvertAll(i => i.CompteDebut));
            Assert.Equal(new[] { "409", "419" }, relus.Value.ConvertAll(i => i.CompteFin));
            Assert.False(IntervalleRules.SepareIntervallesComptes("401,409,419").IsSuccess);
        }
    }
}
