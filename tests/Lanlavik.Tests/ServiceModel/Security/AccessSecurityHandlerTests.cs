using System.Collections.Generic;
using System.Reflection;
using Lanlavik.Diagnostics;
using Lanlavik.Security;
using Lanlavik.ServiceModel.Security;
using Xunit;

namespace Lanlavik.Tests.ServiceModel.Security
{
    public class AccessSecurityHandlerTests
    {
        private class Contexte : IServiceEndpointsSecurityContext
        {
            public ServiceEndpointsSecurityActivation ServiceEndpointsAuthentication { get; set; }
        }

        private class Service
        {
            [PrivateKeyAccess("Batch")]
            public void Importer() { }

            public void Consulter() { }

            public void PublicPing() { }
        }

        // Un appel sans jeton traverse la chaîne : sécurité désactivée, tout passe ; une fonction déclarée
        // externe passe ; une méthode à clé privée passe si l'en-tête porte la bonne clé ; sinon le dernier
        // maillon refuse l'appel quand la sécurité est imposée, et le laisse passer en la traçant si elle
        // n'est que surveillée.
        [Fact]
        public void Handle_LetsThroughOnlyExemptOrKeyedCallsWhenEnforced()
        {
            var contexte = new Contexte { ServiceEndpointsAuthentication = ServiceEndpointsSecurityActivation.Enforced };
            IAccessSecurityHandler chaine = new DeactivationStateAccessSecurityHandler(contexte);
            IAccessSecurityHandler externe = new ExternalFunctionAccessSecurityHandler(m => m.Name.StartsWith("Public"));
            IAccessSecurityHandler cle = new PrivateKeyAccessSecurityHandler("Batch", h => h.TryGetValue("Batch", out string v) && v == "secret");
            chaine.NextHandler = externe;
            externe.NextHandler = cle;
            cle.NextHandler = new UnauthorizedAccessSecurityHandler(contexte);

            MethodInfo importer = typeof(Service).GetMethod("Importer");
            MethodInfo consulter = typeof(Service).GetMethod("Consulter");
            var avecCle = new Dictionary<string, string> { { "Batch", "secret" } };
            var mauvaiseCle = new Dictionary<string, string> { { "Batch", "autre" } };
            var sansEnTete = new Dictionary<string, string>();

            chaine.Handle(importer, avecCle);
            chaine.Handle(typeof(Service).GetMethod("PublicPing"), sansEnTete);
            Assert.Throws<LanlavikAuthenticationException>(() => chaine.Handle(importer, mauvaiseCle));
            Assert.Throws<LanlavikAuthenticationException>(() => chaine.Handle(consulter, avecCle));

            contexte.ServiceEndpointsAuthentication = ServiceEndpointsSecurityActivation.Monitored;
            chaine.Handle(consulter, sansEnTete);

            contexte.ServiceEndpointsAuthentication = ServiceEndpointsSecurityActivation.Deactivated;
            chaine.Handle(importer, mauvaiseCle);
        }
    }
}
