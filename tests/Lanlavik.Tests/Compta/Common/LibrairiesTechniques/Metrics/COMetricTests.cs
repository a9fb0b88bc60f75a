using System.Collections.Generic;
using Lanlavik.Compta.Common.LibrairiesTechniques.Metrics;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.LibrairiesTechniques.Metrics
{
    public class COMetricTests
    {
        // Un même dictionnaire de dimensions sert à plusieurs mesures, même s'il porte déjà une
        // des clés par défaut ; il reste tel que l'appelant l'a donné.
        [Fact]
        public void ScopeTrackMetric_ReusesTheCallersDimensions()
        {
            var metrique = new COMetric();
            var dimensions = new Dictionary<string, string> { { "Dossier", "D1" }, { "MethodName", "Import" } };

            using (metrique.ScopeTrackMetric("Import.Lecture", dimensions)) { }
            using (metrique.ScopeTrackMetric("Import.Ecriture", dimensions)) { }

            Assert.Equal(2, dimensions.Count);
            Assert.Equal("Import", dimensions["MethodName"]);
        }
    }
}
