using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    public class ParametrageTVARulesTests
    {
        // Un code TVA sans ligne sur l'exercice courant : le code et le libellé sont contrôlés,
        // le compte de la ligne absente ne l'est pas.
        [Fact]
        public void ControlerTVA_SansLigneExercice_ControleCodeEtLibelleSeulement()
        {
            Assert.True(ParametrageTVARules.ControlerTVA(new TVA { Code = "T1", Libelle = "Taux normal" }, null).IsSuccess);
            Assert.False(ParametrageTVARules.ControlerTVA(new TVA { Code = "", Libelle = "Taux normal" }, null).IsSuccess);
        }
    }
}
