/*
 * Checks that converting balance rows into grid lines reports a missing account as an error and
 * adds no line for it. The test replaces the ICompteService entry of the shared ServiceProvider
 * with a remoting proxy that never finds an account, and removes that entry in finally.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules
{
    public class SaisieBalanceUITransformationTests
    {
        // Le service des comptes ne trouve aucun compte.
        private class ServiceComptesVide : RealProxy
        {
            public ServiceComptesVide() : base(typeof(ICompteService)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                // Only ChargerCompteParId is answered; any other call throws with the method name.
                if (appel.MethodName != "ChargerCompteParId")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                // A result with no Value and no error, so every account lookup comes back empty.
                return new ReturnMessage(new BusinessResult<Compte>(), null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Une balance dont le compte n'existe dans aucun des deux exercices n'ajoute pas de ligne vide : une erreur est rendue.
        [Fact]
        public void ListeBalanceVersListeLigneBalanceUI_CompteInexistant_RendUneErreurSansLigne()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            services[typeof(ICompteService)] = new ServiceComptesVide().GetTransparentProxy();
            try
            {
                // The account id is random and the debit is non-zero, so the 150 would show in a
                // line if one were built.
                var balances = new List<Balance> { new Balance { CompteId = Guid.NewGuid(), CumulDebit = 150m } };

                var resultat = SaisieBalanceUITransformation.ListeBalanceVersListeLigneBalanceUI(balances, new CompteDataProvider(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), ClasseEcriture.Situation);

                Assert.Empty(resultat.Value);
                // Value is an empty list rather than null, and the error appears as a
                // CompteInexistant violation on the same result.
                Assert.True(resultat.HasViolations(BusinessErrorKindsCompta.Comptes.CompteInexistant));
            }
            finally
            {
                // Removing the entry keeps the proxy out of later tests that use the same provider
                // instance.
                services.Remove(typeof(ICompteService));
            }
        }
    }
}
