/*
 * Checks that credential verification authenticates with the login, password and API key passed
 * in, not those the EFacturation instance was built with. It reuses the recording HTTP factory
 * from the API tests.
 */
using Lanlavik.CFGIP.General.Production.Dematerialisation;
using Lanlavik.CFGIP.General.Production.Dematerialisation.Api;
using Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json;
using Lanlavik.Tests.CFGIP.General.Production.Dematerialisation.Api;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Production.Dematerialisation
{
    public class EFacturationTests
    {
        // La vérification d'identifiants s'authentifie avec ceux qu'on lui donne, pas avec ceux
        // enregistrés.
        [Fact]
        public void VerifieAuthentification_UsesTheGivenCredentials()
        {
            var fabrique = new EFactureApiTests.FauxHttpClientFactory();
            // The stored credentials differ in every field from those given at the call, so any
            // field taken from storage shows up in the assertions.
            var credentials = new EFactureApiCredentials { Login = "ancien", Password = "ancienMdp", ApiKey = "ancienneCle" };
            var efacturation = new EFacturation(credentials, new EFactureApi(new GestionErreurCecurity(), fabrique));

            Assert.True(efacturation.VerifieAuthentification("nouveau", "nouveauMdp", "nouvelleCle").IsSuccess);
            JObject corps = JObject.Parse(fabrique.DernierCorps);
            Assert.Equal("nouveau", (string)corps["login"]);
            Assert.Equal("nouveauMdp", (string)corps["password"]);
            Assert.Equal("nouvelleCle", fabrique.DerniereCleApi);
        }
    }
}
