/*
 * Checks that the journal data provider keeps the standard journals of each dossier apart. A
 * RealProxy registered as IJournalService answers ChargerListeJournalEtalon from a dictionary
 * keyed by dossier id. The test loads a first dossier, then a second, and checks that both the
 * second result and a lookup by code show only the second dossier's journals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    public class JournalDataProviderTests
    {
        // Le service des journaux : il rend les journaux étalon qu'on lui donne pour chaque dossier.
        private class ServiceJournaux : RealProxy
        {
            public Dictionary<Guid, List<JournalEtalon>> JournauxEtalon = new Dictionary<Guid, List<JournalEtalon>>();

            public ServiceJournaux() : base(typeof(IJournalService)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "ChargerListeJournalEtalon")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                // The first call argument is used as the dossier id. An id with no entry throws
                // KeyNotFoundException, so both dossiers are filled before any call.
                var resultat = new BusinessResult<List<JournalEtalon>> { Value = JournauxEtalon[(Guid)appel.Args[0]] };
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Après les journaux étalon d'un premier dossier, ceux d'un second dossier sont les siens.
        [Fact]
        public void ChargerListeJournalEtalon_SecondDossier_RendSesJournaux()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            // The proxy goes straight into ServiceProvider's private _services dictionary, and the
            // finally block removes it so later tests do not reach it.
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            var service = new ServiceJournaux();
            services[typeof(IJournalService)] = service.GetTransparentProxy();
            try
            {
                var provider = new JournalDataProvider();
                Guid premierDossier = Guid.NewGuid(), secondDossier = Guid.NewGuid();
                service.JournauxEtalon[premierDossier] = new List<JournalEtalon> { new JournalEtalon { JournalEtalonId = Guid.NewGuid(), Code = "AC" } };
                service.JournauxEtalon[secondDossier] = new List<JournalEtalon> { new JournalEtalon { JournalEtalonId = Guid.NewGuid(), Code = "VT" } };

                // The result is discarded; the call matters only for what the provider may keep
                // from it.
                provider.ChargerListeJournalEtalon(premierDossier);
                var resultat = provider.ChargerListeJournalEtalon(secondDossier);

                Assert.True(resultat.IsSuccess);
                Assert.Equal(new[] { "VT" }, resultat.Value.Select(j => j.Code));
                // AC belongs only to the first dossier, so looking it up under the second must
                // give no journal.
                Assert.Null(provider.ObtenirJournalEtalon(secondDossier, "AC").Value);
            }
            finally
            {
                services.Remove(typeof(IJournalService));
            }
        }
    }
}
