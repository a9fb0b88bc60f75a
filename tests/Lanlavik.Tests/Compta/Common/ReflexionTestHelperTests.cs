using Lanlavik.Compta.Common;
using Xunit;

namespace Lanlavik.Tests.Compta.Common
{
    public class ReflexionTestHelperTests
    {
        private class Adresse
        {
            public string Ville { get; set; }
            public Societe Societe { get; set; }
        }

        private class Societe
        {
            public string Nom { get; set; }
            public int Effectif { get; set; }
            public Adresse Siege { get; set; }
            public Societe MaisonMere { get; set; }
            public Adresse Agence { get; set; }
        }

        // Les propriétés sont aplaties en chemins pointés ; une propriété qui revient vers un type
        // déjà sur le chemin (parent, navigation) est ignorée, un type repris ailleurs est suivi.
        [Fact]
        public void GetProperties_FlattensATypeThatPointsBackToItself()
        {
            Assert.Equal(new[] { "Nom", "Effectif", "Siege.Ville", "Agence.Ville" }, ReflexionTestHelper.GetProperties(typeof(Societe)));
        }
    }
}
