using System.Reflection;
using Lanlavik.CFGIP.General.Tiers.JSon;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RechercheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RechercheEntreprise.DTO;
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

        // Le numéro de TVA intracommunautaire est FR, la clé sur deux chiffres, puis le SIREN.
        [Theory]
        [InlineData("73282932000074", "FR44732829320")]
        [InlineData("55210055500012", "FR02552100555")]
        public void EntrepriseConvertie_NumeroTvaComplet(string siret, string numeroTva)
        {
            var entreprise = new COEntrepriseApiGouvV1 { Siren = siret.Substring(0, 9), Complements = new ComplementsApiGouvV1() };

            var convertie = (EntrepriseSirenCO)typeof(ApiSirenReaderCO)
                .GetMethod("TransformerEntrepriseApiGouvEnEntrepriseSirenSimplifie", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { entreprise, siret, "A" });

            Assert.Equal(numeroTva, convertie.NrTva);
        }
    }
}
