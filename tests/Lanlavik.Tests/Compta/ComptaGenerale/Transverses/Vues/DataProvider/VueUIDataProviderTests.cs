/*
 * Checks that ChargerCache reports failure when the view service returns an error with no list.
 * One RealProxy class answers every call on a contract with a fixed object. One instance serves
 * IDossierService with an empty BusinessResult<Dossier>. Another serves IVueService with an error
 * result whose Value is left unset. Both entries are removed in finally.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.DataProvider;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Transverses.Vues.DataProvider
{
    public class VueUIDataProviderTests
    {
        // Un service qui rend, pour chaque appel, le résultat qu'on lui donne.
        private class Service : RealProxy
        {
            /// <summary>
            /// The same object is returned for every method, so it must fit the return type of each
            /// method called, or the proxy's return cast fails.
            /// </summary>
            private readonly object _resultat;

            public Service(Type contrat, object resultat) : base(contrat)
            {
                _resultat = resultat;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                return new ReturnMessage(_resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Quand le service des vues échoue sans rendre de liste, le chargement du cache rend l'erreur.
        [Fact]
        public void ChargerCache_ServiceEnEchecSansListe_RendLErreur()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            // Value is never set, so the result holds an error and no list.
            var echec = new BusinessResult<List<Vue>>();
            echec.AddError(0, "Lecture des vues impossible");
            // The folder service answers with a result holding no folder, so only the view service
            // carries the error.
            services[typeof(IDossierService)] = new Service(typeof(IDossierService), new BusinessResult<Dossier>()).GetTransparentProxy();
            services[typeof(IVueService)] = new Service(typeof(IVueService), echec).GetTransparentProxy();
            try
            {
                BusinessResult resultat = new VueUIDataProvider().ChargerCache();

                // The failure must come back as a result, not as an exception.
                Assert.False(resultat.IsSuccess);
            }
            finally
            {
                services.Remove(typeof(IDossierService));
                services.Remove(typeof(IVueService));
            }
        }
    }
}
