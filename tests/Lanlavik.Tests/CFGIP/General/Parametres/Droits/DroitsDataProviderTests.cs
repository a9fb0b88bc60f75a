/*
 * Checks that the rights data provider reports rights management as enabled for two applications
 * of one group. A remoting proxy is swapped into the shared service registry, and it answers only
 * GestionDesDroitsActivee.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Parametres.Droits
{
    public class DroitsDataProviderTests
    {
        // Le service des paramètres de droits : la gestion des droits est activée pour toute application.
        private class ServiceParametresDroits : RealProxy
        {
            public ServiceParametresDroits() : base(typeof(IParametresDroitsService)) { }

            public override IMessage Invoke(IMessage msg)
            {
                // Any other method name throws, so a provider call to another contract method
                // fails the test instead of getting a default answer.
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "GestionDesDroitsActivee")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                // The out-argument array mirrors the call's parameters: the first argument is
                // echoed back, and the second slot supplies the BusinessResult the caller receives
                // through its out parameter.
                var arguments = new object[] { appel.Args[0], new BusinessResult() };
                return new ReturnMessage(true, arguments, arguments.Length, appel.LogicalCallContext, appel);
            }
        }

        // Deux applications d'un même groupe lisent chacune leur indicateur de gestion des droits.
        [Fact]
        public void GestionDesDroitsActivee_DeuxApplicationsDuMemeGroupe_ChacuneSonIndicateur()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            // Reads the singleton's private _services field by reflection. If that field is
            // renamed or retyped, GetField returns null or the cast throws, and the test fails
            // here.
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            services[typeof(IParametresDroitsService)] = new ServiceParametresDroits().GetTransparentProxy();
            try
            {
                var provider = new DroitsDataProvider();

                Assert.True(provider.GestionDesDroitsActivee(Application.CalreLix, out var brCalreLix));
                Assert.True(provider.GestionDesDroitsActivee(Application.TortaLiaCollaboratif, out var brCollaboratif));
                Assert.True(brCollaboratif.IsSuccess);
            }
            finally
            {
                // Removing the entry keeps the fake from reaching other tests that use the same
                // singleton.
                services.Remove(typeof(IParametresDroitsService));
            }
        }
    }
}
