using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.EInvoicing.UI;
using Lanlavik.Progiciel.Data.Domain;
using Xunit;

namespace Lanlavik.Tests.EInvoicing.UI
{
    public class PlateformeInfosEntrepriseUIRulesTests
    {
        // L'utilisateur du compte de facturation électronique doit avoir un e-mail, un nom et un prénom :
        // s'il en manque un seul, une erreur d'informations manquantes porte le message des ressources.
        [Fact]
        public void VerifierInfosUtilisateur_ExigeEmailNomEtPrenom()
        {
            var rules = new PlateformeInfosEntrepriseUIRules(new Ressources());

            var complet = rules.VerifierInfosUtilisateur(new User { Email = "a@b.fr", LastName = "Martin", FirstName = "Anne" });
            var sansPrenom = rules.VerifierInfosUtilisateur(new User { Email = "a@b.fr", LastName = "Martin" });
            var sansEmail = rules.VerifierInfosUtilisateur(new User { LastName = "Martin", FirstName = "Anne" });

            Assert.True(complet.IsSuccess);
            Assert.Equal(BusinessErrorKindsCFGIP.InformationsUtilisateurManquantes, sansPrenom.AllErrors().Single().ErrorKind);
            Assert.Equal("Infos manquantes", sansPrenom.AllErrors().Single().IdResource.Single());
            Assert.False(sansEmail.IsSuccess);
        }

        private sealed class Ressources : IPlateformeInfosEntrepriseRessources
        {
            public string InfoUtilisateurNonRenseigneeMessage => "Infos manquantes";
        }
    }
}
