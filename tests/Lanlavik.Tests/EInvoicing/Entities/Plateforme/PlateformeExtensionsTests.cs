using Lanlavik.EInvoicing.Entities.Plateforme;
using Xunit;

namespace Lanlavik.Tests.EInvoicing.Entities.Plateforme
{
    public class PlateformeExtensionsTests
    {
        // Une plateforme de facturation non choisie (Aucune) ou « Autre » n'est pas une plateforme
        // référencée ; les plateformes connues le sont.
        [Theory]
        [InlineData(Lanlavik.EInvoicing.Entities.Plateforme.Plateforme.Aucune, true)]
        [InlineData(Lanlavik.EInvoicing.Entities.Plateforme.Plateforme.Autre, true)]
        [InlineData(Lanlavik.EInvoicing.Entities.Plateforme.Plateforme.EFacture, false)]
        public void EstInconnuOuNonReference_SeulesAucuneEtAutreNeSontPasReferencees(Lanlavik.EInvoicing.Entities.Plateforme.Plateforme plateforme, bool attendu)
        {
            Assert.Equal(attendu, plateforme.EstInconnuOuNonReference());
        }
    }
}
