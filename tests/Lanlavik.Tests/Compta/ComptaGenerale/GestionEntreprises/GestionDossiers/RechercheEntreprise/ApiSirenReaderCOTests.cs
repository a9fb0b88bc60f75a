using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RechercheEntreprise;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RechercheEntreprise
{
    public class ApiSirenReaderCOTests
    {
        // La dénomination est encodée dans la requête : une esperluette dans le nom n'ajoute pas
        // de paramètre, et les critères vides sont omis.
        [Fact]
        public void ConstruireRequete_EscapesTheName()
        {
            Assert.Equal("search?q=Dupont%20%26%20Fils&code_postal=75001&per_page=25", ApiSirenReaderCO.ConstruireRequete("Dupont & Fils", "75001", null));
        }
    }
}
