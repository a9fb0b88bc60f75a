/*
 * Checks that SiteDataProvider.InvaliderCache makes the next ChargerListeSite read the site list
 * from the service again. The test reaches the private _services dictionary of
 * ServiceProvider.Instance through reflection. It replaces the ISitesServiceV1 entry with the
 * transparent proxy of a RealProxy whose site list the test edits between calls. The entry is
 * removed in finally so that later tests do not see the stub.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres.Sites;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider
{
    public class SiteDataProviderTests
    {
        // Le service des sites : il rend les sites qu'on lui donne au moment de l'appel.
        private class ServiceSites : RealProxy
        {
            public List<SiteV1> Sites = new List<SiteV1>();

            public ServiceSites() : base(typeof(ISitesServiceV1)) { }

            /// <summary>
            /// Only LireListeSites is answered and any other call throws NotSupportedException.
            /// Each answer wraps a new list copied from Sites, so later edits to Sites do not
            /// change a list that was already returned.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "LireListeSites")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                var resultat = new SimpleBusinessResultV2<List<SiteV1>> { Value = new List<SiteV1>(Sites) };
                // The result goes back as the call's return value, with no out arguments.
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Un site supprimé sur le serveur disparaît de la liste relue après l'invalidation du cache.
        [Fact]
        public void ChargerListeSite_ApresInvaliderCache_OublieLesSitesSupprimes()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            var service = new ServiceSites();
            services[typeof(ISitesServiceV1)] = service.GetTransparentProxy();
            try
            {
                var provider = new SiteDataProvider();
                service.Sites.Add(new SiteV1 { Id = Guid.NewGuid(), Code = "S1", Libelle = "Site 1" });
                service.Sites.Add(new SiteV1 { Id = Guid.NewGuid(), Code = "S2", Libelle = "Site 2" });
                // This first load runs with both sites present, before the cache is invalidated.
                provider.ChargerListeSite();

                // Index 1 is S2, the second site added.
                service.Sites.RemoveAt(1);
                provider.InvaliderCache();
                var resultat = provider.ChargerListeSite();

                Assert.True(resultat.IsSuccess);
                Assert.Equal(new[] { "S1" }, resultat.Value.Select(s => s.Code));
            }
            finally
            {
                services.Remove(typeof(ISitesServiceV1));
            }
        }
    }
}
