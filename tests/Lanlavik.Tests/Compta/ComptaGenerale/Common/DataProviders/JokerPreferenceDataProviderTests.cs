/*
 * Checks that JokerPreferenceDataProvider instances sharing one parent context each return the
 * jokers of their own rubrique. A RealProxy takes the place of IPreferenceService inside the
 * ServiceProvider singleton and answers from a dictionary keyed by rubrique id. It is unregistered
 * when the test ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Common.DataProviders
{
    public class JokerPreferenceDataProviderTests
    {
        // Le service des préférences : il rend les jokers qu'on lui donne pour chaque rubrique.
        private class ServicePreferences : RealProxy
        {
            public Dictionary<Guid, List<PreferenceJoker>> Jokers = new Dictionary<Guid, List<PreferenceJoker>>();

            public ServicePreferences() : base(typeof(IPreferenceService)) { }

            /// <summary>
            /// Only ChargerListeJokerPourUneRubrique is answered, and any other call throws
            /// NotSupportedException. The return value is the list stored under the first argument,
            /// so an id that was never stored throws KeyNotFoundException from the dictionary.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "ChargerListeJokerPourUneRubrique")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                // The out-argument array echoes the rubrique id and supplies a new, empty
                // BusinessResult for the second parameter.
                var arguments = new object[] { appel.Args[0], new BusinessResult() };
                return new ReturnMessage(Jokers[(Guid)appel.Args[0]], arguments, arguments.Length, appel.LogicalCallContext, appel);
            }
        }

        // Deux providers d'une même session, chacun sur sa rubrique, rendent chacun les jokers de sa rubrique.
        [Fact]
        public void GetEntities_DeuxRubriquesDansLaMemeSession_ChacunSesJokers()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            // The private _services dictionary is read by reflection and the proxy is stored under
            // the interface type; the finally block removes that entry so later tests using the
            // singleton do not reach this proxy.
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            var service = new ServicePreferences();
            services[typeof(IPreferenceService)] = service.GetTransparentProxy();
            try
            {
                Guid premiereRubrique = Guid.NewGuid(), secondeRubrique = Guid.NewGuid();
                service.Jokers[premiereRubrique] = new List<PreferenceJoker> { new PreferenceJoker { Code = "A1" } };
                service.Jokers[secondeRubrique] = new List<PreferenceJoker> { new PreferenceJoker { Code = "B1" } };
                var session = new ObjectContext();
                var premier = new JokerPreferenceDataProvider { IdRubrique = premiereRubrique };
                var second = new JokerPreferenceDataProvider { IdRubrique = secondeRubrique };
                // Both providers hang from the same ObjectContext, which is the case where the
                // second could see data loaded for the first.
                premier.Context.SetParentContext(session);
                second.Context.SetParentContext(session);

                // The first load must come first: if the second call then returned A1, data from
                // the first rubrique would have passed through the shared session.
                premier.GetEntities();
                var resultat = second.GetEntities();

                Assert.True(resultat.IsSuccess);
                Assert.Equal(new[] { "B1" }, resultat.Value.Select(j => j.Code));
            }
            finally
            {
                services.Remove(typeof(IPreferenceService));
            }
        }
    }
}
