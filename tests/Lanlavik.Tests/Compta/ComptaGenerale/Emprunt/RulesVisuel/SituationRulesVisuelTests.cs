using System;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
    public class SituationRulesVisuelTests
    {
        private static readonly FiltresConsultationEmprunt Filtres = new FiltresConsultationEmprunt { DateDebut = new DateTime(2026, 1, 1), DateFin = new DateTime(2026, 12, 31) };

        private static bool Dans(DateTime dateRealisation, int situation, EnumTypeDiffereEmprunt differe = EnumTypeDiffereEmprunt.NONE, decimal nouveauxFinancements = 0m, decimal dernierDeblocage = 0m)
        {
            return SituationRulesVisuel.EmpruntDansSituation(dateRealisation, differe, nouveauxFinancements, dernierDeblocage, situation, Filtres);
        }

        // Consultation des emprunts : un emprunt figure dans la situation antérieure s'il est réalisé
        // avant le début de la période, dans la période s'il y est réalisé (bornes comprises), ou s'il
        // est antérieur avec un différé total et de nouveaux financements, ou s'il a un déblocage de
        // capital sur la période ; dans la situation postérieure s'il est réalisé au plus tard à la
        // fin de la période ; toujours dans la situation finale.
        [Fact]
        public void EmpruntDansSituation_PlacesTheLoanByItsRealisationDateDeferralAndReleases()
        {
            var avant = new DateTime(2025, 3, 15);
            var debut = new DateTime(2026, 1, 1);
            var apres = new DateTime(2027, 2, 1);

            Assert.True(Dans(avant, 0));
            Assert.False(Dans(debut, 0));

            Assert.True(Dans(debut, 1));
            Assert.True(Dans(new DateTime(2026, 12, 31), 1));
            Assert.False(Dans(avant, 1));
            Assert.False(Dans(avant, 1, EnumTypeDiffereEmprunt.DifferePartiel, 5000m));
            Assert.False(Dans(avant, 1, EnumTypeDiffereEmprunt.Total, 0m));
            Assert.True(Dans(avant, 1, EnumTypeDiffereEmprunt.Total, 5000m));
            Assert.True(Dans(apres, 1, dernierDeblocage: 1200m));

            Assert.True(Dans(avant, 2));
            Assert.False(Dans(apres, 2));

            Assert.True(Dans(apres, 3));
        }
    }
}
