/*
 * Verifies that migrating an already-saved notification mail setting updates its messaging
 * parameters rather than adding new ones. Three remoting proxies stand in for the mail migration,
 * internet settings and messaging services. They share one call log, so the assertions see every
 * recorded call whichever service received it. The entries are injected into the ServiceProvider
 * singleton's private dictionary and removed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Parametres.Internet
{
    public class ParametrageEnvoiMailDataProviderTests
    {
        // Un service factice : chaque méthode appelée est notée, et rend le résultat prévu pour elle.
        private class ServiceFactice : RealProxy
        {
            public readonly List<string> Appels;
            private readonly Dictionary<string, object> _resultats;

            public ServiceFactice(Type contrat, List<string> appels, Dictionary<string, object> resultats) : base(contrat)
            {
                Appels = appels;
                _resultats = resultats;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                // A method with no configured result throws before it is logged, so the log holds
                // only calls the test planned for. Keys match by exact, case-sensitive method
                // name, so ParametrageNotificationiMailExiste must be spelled as the contract
                // declares it.
                if (!_resultats.TryGetValue(appel.MethodName, out object resultat))
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                Appels.Add(appel.MethodName);
                // No out arguments are returned; the configured object is handed back as the
                // method's return value.
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Un paramétrage de notification déjà enregistré (mais qui n'est pas le paramétrage général) est
        // mis à jour par la migration, et non ajouté une seconde fois.
        [Fact]
        public void EnregistrerParametrageNotificationMigration_ParametrageNotificationExistant_EstMisAJour()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            var appels = new List<string>();
            // ParametrageGeneralMailExiste answering false while
            // ParametrageNotificationiMailExiste answers true is the case under test: a
            // notification setting exists that is not the general one.
            services[typeof(IMoulinetteParametrageMailService)] = new ServiceFactice(typeof(IMoulinetteParametrageMailService), appels, new Dictionary<string, object>
            {
                { "ParametrageGeneralMailExiste", new BusinessResult<bool> { Value = false } },
                { "EnregistrerParametrageNotificationMail", new BusinessResult() },
            }).GetTransparentProxy();
            services[typeof(IParametresInternetService)] = new ServiceFactice(typeof(IParametresInternetService), appels, new Dictionary<string, object>
            {
                { "ParametrageNotificationiMailExiste", new BusinessResult<bool> { Value = true } },
            }).GetTransparentProxy();
            services[typeof(IMessagingService)] = new ServiceFactice(typeof(IMessagingService), appels, new Dictionary<string, object>
            {
                { "SetMessagingParameters", new BusinessResult() },
                { "AddMessagingParameter", new BusinessResult<Guid> { Value = Guid.NewGuid() } },
            }).GetTransparentProxy();
            try
            {
                // ParametrageOutils gets a non-empty Id, like a parameter that has already been
                // saved.
                var parametre = new ParametrageNotificationEnvoiMail { ParametrageOutils = new MessagingParameter { Id = Guid.NewGuid() } };

                BusinessResult resultat = new ParametrageEnvoiMailDataProvider().EnregistrerParametrageNotificationMigration(parametre);

                Assert.True(resultat.IsSuccess);
                Assert.Contains("SetMessagingParameters", appels);
                // AddMessagingParameter has a configured result. If it were called, it would be
                // logged and this assertion would catch it, rather than the proxy throwing.
                Assert.DoesNotContain("AddMessagingParameter", appels);
            }
            finally
            {
                services.Remove(typeof(IMoulinetteParametrageMailService));
                services.Remove(typeof(IParametresInternetService));
                services.Remove(typeof(IMessagingService));
            }
        }
    }
}
