using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public class CalculDeclarationTVARulesTests
    {
        // Contrôle d'une synthèse de déclaration : la TVA comptabilisée (210 sur 1 000 de base à
        // 20 %) s'écarte de 10 de la TVA recalculée et son taux effectif de 1 point ; chaque seuil
        // nul est ignoré, l'écart n'est significatif que strictement au-dessus d'un seuil, et une
        // TVA juste n'est jamais signalée.
        [Fact]
        public void EstEcartSignificatif_SurUneSynthese_SelonLesSeuils()
        {
            var synthese = new DeclarationTVASynthese { TauxTVA = 20m, MontantHTMvtCredit = 1000m, MontantTVAMvtCredit = 210m };

            Assert.True(CalculDeclarationTVARules.EstEcartSignificatif(synthese, 5m, null));
            Assert.False(CalculDeclarationTVARules.EstEcartSignificatif(synthese, 10m, null));
            Assert.True(CalculDeclarationTVARules.EstEcartSignificatif(synthese, 20m, 0.5m));
            Assert.False(CalculDeclarationTVARules.EstEcartSignificatif(synthese, 0m, 2m));
            Assert.False(CalculDeclarationTVARules.EstEcartSignificatif(synthese, null, null));

            synthese.MontantTVAMvtCredit = 200m;
            Assert.False(CalculDeclarationTVARules.EstEcartSignificatif(synthese, 0.01m, 0.01m));
        }
    }
}
