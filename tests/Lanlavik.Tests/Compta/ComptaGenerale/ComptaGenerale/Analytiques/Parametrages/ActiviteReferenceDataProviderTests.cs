/*
 * Checks that ActiviteReferenceDataProvider returns the reference activities of the dossier asked
 * for, even after another dossier was loaded. A RealProxy registered for IActiviteReferenceService
 * in the ServiceProvider singleton answers from a dictionary keyed by dossier id. The test
 * unregisters it at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public class ActiviteReferenceDataProviderTests
    {
        // Le service des activités de référence : il rend les activités qu'on lui donne pour chaque dossier.
        private class ServiceActivitesReference : RealProxy
        {
            public Dictionary<Guid, List<ActiviteReference>> Activites = new Dictionary<Guid, List<ActiviteReference>>();

            public ServiceActivitesReference() : base(typeof(IActiviteReferenceService)) { }

            /// <summary>
            /// Only ChargerListeActiviteReference is supported, and the dossier id is its first
            /// argument. An id missing from the dictionary throws KeyNotFoundException, so each
            /// dossier the provider asks for must be registered first.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "ChargerListeActiviteReference")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                var resultat = new BusinessResult<List<ActiviteReference>> { Value = Activites[(Guid)appel.Args[0]] };
                // The list is returned wrapped in a BusinessResult, with no out arguments.
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Après les activités d'un premier dossier, celles d'un second dossier sont les siennes.
        [Fact]
        public void ChargerListeActiviteReference_SecondDossier_RendSesActivites()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            // The proxy takes the place of the registered service through the private _services
            // dictionary, and the finally block removes the entry again.
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            var service = new ServiceActivitesReference();
            services[typeof(IActiviteReferenceService)] = service.GetTransparentProxy();
            try
            {
                var provider = new ActiviteReferenceDataProvider();
                Guid premierDossier = Guid.NewGuid(), secondDossier = Guid.NewGuid();
                service.Activites[premierDossier] = new List<ActiviteReference> { new ActiviteReference { Code = "A1" } };
                service.Activites[secondDossier] = new List<ActiviteReference> { new ActiviteReference { Code = "B1" } };

                // The test depends on loading the first dossier first: the second load must not
                // answer with A1.
                provider.ChargerListeActiviteReference(premierDossier);
                var resultat = provider.ChargerListeActiviteReference(secondDossier);

                Assert.True(resultat.IsSuccess);
                Assert.Equal(new[] { "B1" }, resultat.Value.Select(a => a.Code));
                // A1 exists only in the first dossier, so looking it up for the second dossier
                // must give null.
                Assert.Null(provider.ChargerActiviteReference(secondDossier, "A1").Value);
            }
            finally
            {
                services.Remove(typeof(IActiviteReferenceService));
            }
        }
    }
}
