/*
 * Exercises the favourites data provider against a RealProxy registered as IFavorisService in the
 * shared ServiceProvider. AvecService installs the proxy, runs one test and unregisters it in a
 * finally block. Each test calls ChargerFavoris twice for the same dossier and changes what the
 * proxy answers before or between the calls, so the asserts show whether the second call was
 * served from what the first one read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    public class FavoriDataProviderTests
    {
        // Le service des favoris : il rend les favoris qu'on lui donne, en échec quand on le lui demande.
        private class ServiceFavoris : RealProxy
        {
            public List<Favori> Favoris = new List<Favori>();
            public bool EnEchec;

            public ServiceFavoris() : base(typeof(IFavorisService)) { }

            /// <summary>
            /// Every call other than ChargerListeFavoris throws, so any other use of the service by
            /// the provider fails the test.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "ChargerListeFavoris")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                // Value is the Favoris list itself, not a copy.
                var resultat = new BusinessResult<List<Favori>> { Value = Favoris };
                if (EnEchec)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ChargementImpossible");
                }
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        private static void AvecService(Action<ServiceFavoris> test)
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            // The proxy is put straight into the private _services dictionary by reflection,
            // replacing any entry already registered for IFavorisService.
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            var service = new ServiceFavoris();
            services[typeof(IFavorisService)] = service.GetTransparentProxy();
            try
            {
                test(service);
            }
            finally
            {
                // Removing the entry keeps the proxy from leaking into other tests that use the
                // same ServiceProvider.Instance.
                services.Remove(typeof(IFavorisService));
            }
        }

        // Les favoris lus pour un dossier sont mis en cache et rendus au second appel.
        [Fact]
        public void ChargerFavoris_SecondAppel_RendLesFavorisMisEnCache()
        {
            AvecService(service =>
            {
                var provider = new FavoriDataProvider();
                Guid dossierId = Guid.NewGuid(), favoriId = Guid.NewGuid();
                service.Favoris.Add(new Favori { Id = favoriId, DossierId = dossierId });

                provider.ChargerFavoris(null, dossierId);
                // The list is replaced rather than cleared. The first result may hold the old list
                // by reference, and clearing it would empty that list too. A second trip to the
                // service now yields nothing, so finding favoriId shows the cache answered.
                service.Favoris = new List<Favori>();
                var resultat = provider.ChargerFavoris(null, dossierId);

                Assert.True(resultat.IsSuccess);
                Assert.Equal(new[] { favoriId }, resultat.Value.Select(f => f.Id));
            });
        }

        // Une lecture en échec n'est pas mise en cache : l'appel suivant interroge de nouveau le service.
        [Fact]
        public void ChargerFavoris_LectureEnEchec_NestPasRendueDepuisLeCache()
        {
            AvecService(service =>
            {
                var provider = new FavoriDataProvider();
                Guid dossierId = Guid.NewGuid();
                service.Favoris.Add(new Favori { Id = Guid.NewGuid(), DossierId = dossierId });
                service.EnEchec = true;

                Assert.False(provider.ChargerFavoris(null, dossierId).IsSuccess);
                Assert.False(provider.ChargerFavoris(null, dossierId).IsSuccess);
            });
        }
    }
}
