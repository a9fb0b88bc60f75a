/*
 * Checks that initialising a movement with currency, on an entry kept in the base currency, copies
 * the given amount as it is. The data provider is a remoting proxy that answers any method with a
 * new instance of its return type, so the rule gets empty results without errors.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class EcritureRulesManagerTests
    {
        // Le fournisseur des écritures : il rend un résultat vide, sans erreur, à chaque appel.
        private class FournisseurVide : RealProxy
        {
            public FournisseurVide() : base(typeof(IFournisseurDonneesEcriture)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                // Activator.CreateInstance needs the return type to be a value type or to have a
                // public parameterless constructor.
                object resultat = Activator.CreateInstance(((MethodInfo)appel.MethodBase).ReturnType);
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Ligne donnée en devise sur une écriture dans la devise de base : sans conversion ni taux,
        // la ligne est initialisée avec ce montant comme montant de base.
        [Fact]
        public void InitialiserMouvementAvecDevise_SansTauxDeChange_GardeLeMontant()
        {
            var ecriture = new Ecriture
            {
                EcritureInfosBase = new EcritureInfosBase(),
                EcritureInfosComplementaire = new EcritureInfosComplementaire { DeviseId = "EUR" },
                ListeMouvement = new List<Mouvement>()
            };
            // One DeviseEntreprise object serves as both base and entry currency, with
            // EstEcritureDeviseBase set.
            var euro = new DeviseEntreprise { PrecisionPu = 2 };
            var parametreDevise = new ParametreDeviseEcriture { DeviseBase = euro, DeviseEcriture = euro, EstEcritureDeviseBase = true };

            BusinessResult<Mouvement> resultat = new EcritureRulesManager().InitialiserMouvementAvecDevise(ecriture,
                (IFournisseurDonneesEcriture)new FournisseurVide().GetTransparentProxy(), Guid.NewGuid(), 110m, SensMontant.Debit, null, true,
                parametreDevise, false, null);

            Assert.True(resultat.IsSuccess);
            // The 110 given with SensMontant.Debit lands unchanged in MontantDebit of the
            // movement's base info.
            Assert.Equal(110m, resultat.Value.MvtInfosBase.MontantDebit);
        }
    }
}
