/*
 * Checks that the rights data provider answers two collaborators in turn with each one's own
 * features instead of repeating the first answer. A RealProxy stub replaces the IDroitsServiceV1
 * entry in the private service map of the ServiceProvider singleton. The private method is then
 * called by reflection, once per collaborator. The stub is removed in finally so later tests using
 * the singleton never reach it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres.Droits;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Transverses.Droits
{
    public class DroitsComptaDataProviderTests
    {
        // Le service des droits de la gestion interne : chaque collaborateur a une fonctionnalité à son code.
        private class ServiceDroits : RealProxy
        {
            public ServiceDroits() : base(typeof(IDroitsServiceV1)) { }

            /// <summary>
            /// Answers one method only: it builds one feature whose code is "F_" plus the code it
            /// received, so each answer shows which call produced it.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "LireListeFonctionnalitesCollaborateurPourCompta")
                {
                    // Any other call on the contract throws, which fails the test if the provider
                    // reaches for another method.
                    throw new NotSupportedException(appel.MethodName);
                }
                // The second argument is read as the collaborator code; "COLLA1" yields the
                // feature code "F_COLLA1".
                var code = (string)appel.Args[1];
                var resultat = new SimpleBusinessResultV2<List<FonctionnaliteV1>> { Value = new List<FonctionnaliteV1> { new FonctionnaliteV1 { Code = "F_" + code, Libelle = code, ModuleApplicatifCode = "GEN" } } };
                // The result goes back as the method's return value, with no out arguments.
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // En mode intégré, deux collaborateurs du même processus reçoivent chacun leurs propres fonctionnalités.
        [Fact]
        public void FonctionnalitesCollaborateurModeIntegre_DeuxCollaborateurs_ChacunSesFonctionnalites()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            // Reads the private "_services" dictionary by reflection; a renamed field makes
            // GetField return null and the test crash before any assertion.
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            // The transparent proxy is typed as IDroitsServiceV1, and every call on it lands in
            // Invoke above.
            services[typeof(IDroitsServiceV1)] = new ServiceDroits().GetTransparentProxy();
            try
            {
                var provider = new DroitsComptaDataProvider();
                // A renamed method makes GetMethod return null, so Invoke then throws.
                MethodInfo lire = typeof(DroitsComptaDataProvider).GetMethod("CheckCacheFonctionnaliteCollaborateurCO", BindingFlags.NonPublic | BindingFlags.Instance);

                var premier = (IEnumerable<Fonctionnalite>)lire.Invoke(provider, new object[] { "COLLA1", new BusinessResult() });
                var second = (IEnumerable<Fonctionnalite>)lire.Invoke(provider, new object[] { "COLLA2", new BusinessResult() });

                Assert.Equal(new[] { "F_COLLA1" }, premier.Select(f => f.Code));
                // Fails if the second call reuses the features already read for COLLA1.
                Assert.Equal(new[] { "F_COLLA2" }, second.Select(f => f.Code));
            }
            finally
            {
                services.Remove(typeof(IDroitsServiceV1));
            }
        }
    }
}
