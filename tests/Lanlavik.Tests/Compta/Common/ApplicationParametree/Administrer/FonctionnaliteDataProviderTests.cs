/*
 * Checks that FonctionnaliteDataProvider gets its feature list from the IParametresDroitsService
 * registered in the ServiceProvider singleton. The test loads the default configuration, then puts
 * a RealProxy-based fake into the singleton's private service dictionary and calls the provider.
 * The fake returns one feature holding one child feature. The fake is removed in a finally block,
 * so other tests do not see it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Administrer
{
    public class FonctionnaliteDataProviderTests
    {
        // Le service des droits (celui du serveur) : il rend une fonctionnalité et sa fille.
        private class ServiceDroits : RealProxy
        {
            public ServiceDroits() : base(typeof(IParametresDroitsService)) { }

            /// <summary>
            /// Every call made through the transparent proxy arrives here. Any method other than
            /// LireArbreFonctionnalites throws NotSupportedException, so an unexpected service call
            /// fails the test.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "LireArbreFonctionnalites")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                var fille = new Fonctionnalite { ModuleApplicatifCode = "M", Code = "F2", Fonctionnalites = new List<Fonctionnalite>() };
                var mere = new Fonctionnalite { ModuleApplicatifCode = "M", Code = "F1", Fonctionnalites = new List<Fonctionnalite> { fille } };
                // The out-argument array has three entries: the first two call arguments are
                // passed back unchanged, and a new BusinessResult fills the third position. Its
                // length is given as the out-argument count.
                object[] arguments = { appel.Args[0], appel.Args[1], new BusinessResult() };
                return new ReturnMessage(new List<Fonctionnalite> { mere }, arguments, arguments.Length, appel.LogicalCallContext, appel);
            }
        }

        // Au premier appel, le cache encore vide est rempli par le service, et la liste rendue est celle
        // qui vient d'être mise en cache, la fille comprise.
        [Fact]
        public void ObtenirListeFonctionnalite_AuPremierAppel_RendLesFonctionnalitesLues()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            // Reflection reaches the private _services field of the shared instance.
            // LoadDefaultConfig runs before this line, so the fake overwrites the entry after the
            // configuration is loaded.
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            services[typeof(IParametresDroitsService)] = new ServiceDroits().GetTransparentProxy();
            try
            {
                BusinessResult<IEnumerable<Fonctionnalite>> resultat = new FonctionnaliteDataProvider().ObtenirListeFonctionnalite();

                Assert.True(resultat.IsSuccess);
                // The codes are sorted before the comparison, so the check does not depend on the
                // order in which the parent and child come back.
                Assert.Equal(new[] { "F1", "F2" }, resultat.Value.Select(f => f.Code).OrderBy(c => c));
            }
            finally
            {
                // ServiceProvider.Instance lives for the whole test process, so the entry is
                // removed even when an assertion fails.
                services.Remove(typeof(IParametresDroitsService));
            }
        }
    }
}
