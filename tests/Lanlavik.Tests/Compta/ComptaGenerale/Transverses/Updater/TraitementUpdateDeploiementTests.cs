/*
 * Checks that when a parameter update is available but its download fails, RecupererUpdateParam
 * returns a failure and logs the update state exactly once, as failed. The RealProxy stub on
 * ILocalDeploymentServiceV1 answers three methods. It lists one available update, makes
 * AcquireUpdate fail, and records the boolean argument of each LogParamUpdateState. Any other call
 * throws, so the test also fails if the code calls on after the failed download. The stub is
 * removed in finally.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.Transverses.Updater;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using Lanlavik.Progiciel.Deployment;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Transverses.Updater
{
    public class TraitementUpdateDeploiementTests
    {
        // Le service de mise à jour du poste : une mise à jour de paramètres disponible, dont le
        // téléchargement échoue ; il garde l'état de mise à jour qu'on lui enregistre.
        private class ServiceMiseAJour : RealProxy
        {
            /// <summary>
            /// A new id for each stub instance, carried by the update's package description.
            /// </summary>
            public Guid MiseAJourId = Guid.NewGuid();
            /// <summary>
            /// One entry per LogParamUpdateState call, in call order.
            /// </summary>
            public List<bool> EtatsEnregistres = new List<bool>();

            public ServiceMiseAJour() : base(typeof(ILocalDeploymentServiceV1)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                object retour;
                switch (appel.MethodName)
                {
                    case "GetAvailableParamsUpdateInfos":
                        // Marked Available, so the update is a candidate for download.
                        var miseAJour = new ParamUpdateState
                        {
                            InstallState = ControllableUpdateState.Available,
                            ParamPackageDescription = new SetupDescriptionInfo { Description = new SetupDescription { Id = MiseAJourId } }
                        };
                        retour = new SimpleBusinessResult<List<ParamUpdateState>> { Value = new List<ParamUpdateState> { miseAJour } };
                        break;
                    case "AcquireUpdate":
                        // Only ErrorMessage is set, so the download result carries no file path.
                        retour = new SimpleBusinessResult<string> { ErrorMessage = "Téléchargement impossible" };
                        break;
                    case "LogParamUpdateState":
                        // The fourth argument is cast to bool, and a false here is the expected
                        // failed state.
                        EtatsEnregistres.Add((bool)appel.Args[3]);
                        retour = new SimpleBusinessResult();
                        break;
                    default:
                        throw new NotSupportedException(appel.MethodName);
                }
                return new ReturnMessage(retour, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Le téléchargement d'une mise à jour de paramètres échoue : rien n'est décompressé, l'échec
        // est rendu et l'état de la mise à jour est enregistré en échec.
        [Fact]
        public void RecupererUpdateParam_TelechargementEnEchec_EnregistreLEtatEnEchec()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            var service = new ServiceMiseAJour();
            services[typeof(ILocalDeploymentServiceV1)] = service.GetTransparentProxy();
            try
            {
                BusinessResult resultat = TraitementUpdateDeploiement.RecupererUpdateParam(false);

                Assert.False(resultat.IsSuccess);
                // Comparing with a one-element array requires exactly one log, with false; no log
                // or a second log fails.
                Assert.Equal(new[] { false }, service.EtatsEnregistres);
            }
            finally
            {
                services.Remove(typeof(ILocalDeploymentServiceV1));
            }
        }
    }
}
