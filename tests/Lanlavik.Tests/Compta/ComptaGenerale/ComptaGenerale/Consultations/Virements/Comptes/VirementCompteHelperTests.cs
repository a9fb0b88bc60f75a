/*
 * Checks that gathering an account's movements period by period adds into a shared context, so a
 * later period with no movements leaves earlier totals in place. The test points the
 * ServiceProvider's IVirementCompteService entry at a remoting proxy keyed on PeriodeAvecMvt. It
 * calls the private static EvaluerMvtPeriode twice through reflection with the same context, and
 * removes the entry in finally.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    public class VirementCompteHelperTests
    {
        /// <summary>
        /// One Guid per run, shared by the proxy and the test to mark the period that has a
        /// movement.
        /// </summary>
        private static readonly Guid PeriodeAvecMvt = Guid.NewGuid();

        // Le service des virements : un mouvement de 100 au débit sur la période PeriodeAvecMvt,
        // aucun sur les autres.
        private class ServiceVirement : RealProxy
        {
            public ServiceVirement() : base(typeof(IVirementCompteService)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "ChargerListeEcritureLegereParCpt")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                var ecritures = new List<EcritureLegerePourVrmt>();
                // The second argument is the period id; any other period gets an empty list.
                if ((Guid)appel.Args[1] == PeriodeAvecMvt)
                {
                    ecritures.Add(new EcritureLegerePourVrmt { MouvementId = Guid.NewGuid(), MontantDebitMvt = 100m });
                }
                // The first four arguments go back unchanged and true takes the fifth position,
                // which the caller receives if that parameter is passed by reference or as out.
                object[] arguments = { appel.Args[0], appel.Args[1], appel.Args[2], appel.Args[3], true };
                return new ReturnMessage(new BusinessResult<List<EcritureLegerePourVrmt>> { Value = ecritures }, arguments, arguments.Length, appel.LogicalCallContext, appel);
            }
        }

        // La période de l'exercice antérieur, sans mouvement, évaluée après celle de l'exercice
        // courant, ne remet pas à zéro ce que la première a rassemblé dans le contexte.
        [Fact]
        public void EvaluerMvtPeriode_PeriodeVideApresPeriodeAvecMvt_GardeLesMouvementsRassembles()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            services[typeof(IVirementCompteService)] = new ServiceVirement().GetTransparentProxy();
            try
            {
                // All lists start empty and all counters at zero, so after the calls every value
                // comes from the proxy's single entry.
                var contexte = new VirmtMvtSurCptContexte
                {
                    CompteOrigineId = Guid.NewGuid(),
                    EstExtraComptable = false,
                    ListeMouvementsId = new List<Guid>(),
                    ListeEcritureLegerePourVrmt = new List<EcritureLegerePourVrmt>(),
                    NbMvtsCpt = 0,
                    SommeMontantAVirer = 0m,
                };
                // GetMethod returns null if the method is renamed or is no longer private static,
                // and Invoke then throws.
                MethodInfo evaluer = typeof(VirementCompteHelper).GetMethod("EvaluerMvtPeriode", BindingFlags.NonPublic | BindingFlags.Static);

                evaluer.Invoke(null, new object[] { Guid.NewGuid(), contexte, PeriodeAvecMvt, false });
                // The empty period runs second, so a reset here would wipe what the first call
                // gathered.
                evaluer.Invoke(null, new object[] { Guid.NewGuid(), contexte, Guid.NewGuid(), false });

                // One movement of 100 gives a count of 1, one light entry, one id and a sum of 100
                // rather than 0.
                Assert.Equal(1, contexte.NbMvtsCpt);
                Assert.Single(contexte.ListeEcritureLegerePourVrmt);
                Assert.Single(contexte.ListeMouvementsId);
                Assert.Equal(100m, contexte.SommeMontantAVirer);
            }
            finally
            {
                services.Remove(typeof(IVirementCompteService));
            }
        }
    }
}
