/*
 * Checks two balance consultation rules: loading the comment window for a previous period, and
 * adding an account's amounts into configured subtotals. The first test replaces the comment
 * service of the shared ServiceProvider with a remoting proxy, reaching the provider's private
 * _services dictionary, and takes that entry out in finally. The period provider and the proxy
 * share the PeriodeExercice Guid, so the result shows which period the comments were loaded for.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules
{
    public class ConsultationBalanceUIRulesTests
    {
        // La période de l'exercice (hors situation) est celle que rend le fournisseur.
        private class FournisseurPeriodes : IFournisseurCommentairesCompteUI
        {
            /// <summary>
            /// Created once per run and read by both the provider and the proxy below, so the two
            /// agree on the exercise period.
            /// </summary>
            public static readonly Guid PeriodeExercice = Guid.NewGuid();

            public BusinessResult<Periode> ChargerPeriodeExerciceHorsSituation(Guid dossierId, Guid exerciceId)
            {
                return new BusinessResult<Periode> { Value = new Periode { Id = PeriodeExercice } };
            }

            /// <summary>
            /// Both other lookups throw, so the test fails if the rule looks up a period by id or
            /// by end date.
            /// </summary>
            public BusinessResult<Periode> ChargerPeriodeParId(Guid dossierId, Guid periodeId) { throw new NotSupportedException(); }

            public BusinessResult<Periode> ChargerPeriodeParDtFin(Guid dossierId, DateTime dateFin) { throw new NotSupportedException(); }
        }

        // Le service des commentaires rend un commentaire pour la période de l'exercice, aucun pour une autre.
        private class ServiceCommentaires : RealProxy
        {
            public ServiceCommentaires() : base(typeof(ICommentaireService)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                // Any other method on the interface throws NotSupportedException with its name, so
                // an unexpected call shows up in the failure message.
                if (appel.MethodName != "ChargerListeCompteCommentairePeriode")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                var commentaires = new List<CompteCommentairePeriode>();
                // The second argument is read as the period id. Only PeriodeExercice yields a
                // comment, so a single comment in the result proves the call used that period.
                if ((Guid)appel.Args[1] == FournisseurPeriodes.PeriodeExercice)
                {
                    commentaires.Add(new CompteCommentairePeriode());
                }
                return new ReturnMessage(new BusinessResult<List<CompteCommentairePeriode>> { Value = commentaires }, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Le commentaire reçu, tel que le crée CreeCommentairesCompteUI, n'a pas de période : les
        // commentaires de l'exercice sont chargés sur la période trouvée pour la copie.
        [Fact]
        public void ChargementViewCommentairePrec_SansPeriodeRecue_ChargeLesCommentairesDeLaPeriodeTrouvee()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            // A renamed field would make GetField return null, and the test would then throw on
            // this line.
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            services[typeof(ICommentaireService)] = new ServiceCommentaires().GetTransparentProxy();
            try
            {
                var commentaire = new CommentairesCompteUI { CompteId = Guid.NewGuid(), ExerciceId = Guid.NewGuid() };

                // The comment has only account and exercise ids, so its PeriodeId is Guid.Empty.
                BusinessResult<ParamCommentaireModale> resultat = ConsultationBalanceUIRules.ChargementViewCommentairePrec(new FournisseurPeriodes(), commentaire, true, null, null, Guid.NewGuid());

                Assert.True(resultat.IsSuccess);
                Assert.NotNull(resultat.Value);
                Assert.Equal(FournisseurPeriodes.PeriodeExercice, resultat.Value.CommentairesCompteUIPrecedent.PeriodeId);
                Assert.Single(resultat.Value.CommentairesCompteUIPrecedent.ListeCommentaire);
                // The period is set on the copy in the result, not on the comment passed in.
                Assert.Equal(Guid.Empty, commentaire.PeriodeId);
            }
            finally
            {
                services.Remove(typeof(ICommentaireService));
            }
        }

        // Sous-totaux de la balance : un compte s'ajoute à chaque sous-total dont l'intervalle de
        // radicaux (bornes comprises, comparées comme du texte) le contient, et à aucun autre ; les
        // montants absents du compte ne changent pas le sous-total. Sans radical de fin, l'intervalle
        // couvre tous les comptes qui commencent par le radical de début (complété par des 9).
        [Fact]
        public void CalculerSsTotaux_AddsTheAccountToEveryIntervalHoldingIt()
        {
            // Inner keys are positions in sousTotaux, not insertion order: key 3, listed second,
            // is checked at sousTotaux[3]. Key 3 has no RadicalFin, so it covers every code
            // starting with 40.
            var intervalles = new Dictionary<string, Dictionary<int, ParamSousTotalBalance>>
            {
                ["4"] = new Dictionary<int, ParamSousTotalBalance>
                {
                    [0] = new ParamSousTotalBalance { RadicalDebut = "40", RadicalFin = "409999" },
                    [3] = new ParamSousTotalBalance { RadicalDebut = "40" },
                    [1] = new ParamSousTotalBalance { RadicalDebut = "401", RadicalFin = "401999" },
                    [2] = new ParamSousTotalBalance { RadicalDebut = "41", RadicalFin = "419999" },
                },
                ["6"] = new Dictionary<int, ParamSousTotalBalance>(),
            };
            var sousTotaux = new List<CompteConsultationBalanceUI>
            {
                new CompteConsultationBalanceUI { PSolde = 0m, PCumulDebit = 0m },
                new CompteConsultationBalanceUI { PSolde = 0m, PCumulDebit = 0m },
                new CompteConsultationBalanceUI { PSolde = 0m, PCumulDebit = 0m },
                new CompteConsultationBalanceUI { PSolde = 0m, PCumulDebit = 0m },
            };

            // Traced: 401100 falls in 40–409999, 401–401999 and the open 40 range. 408000 falls in
            // 40–409999 and 40 only. 411000 and 419999, which is the upper bound itself, fall in
            // 41–419999. 606000, under the empty "6" group, adds to none.
            ConsultationBalanceUIRules.CalculerSsTotaux(intervalles, sousTotaux, new CompteConsultationBalanceUI { CompteCode = "401100", PSolde = 100m, PCumulDebit = 150m }, 6, false);
            ConsultationBalanceUIRules.CalculerSsTotaux(intervalles, sousTotaux, new CompteConsultationBalanceUI { CompteCode = "408000", PSolde = 30m }, 6, false);
            ConsultationBalanceUIRules.CalculerSsTotaux(intervalles, sousTotaux, new CompteConsultationBalanceUI { CompteCode = "411000", PSolde = 7m }, 6, false);
            ConsultationBalanceUIRules.CalculerSsTotaux(intervalles, sousTotaux, new CompteConsultationBalanceUI { CompteCode = "419999", PSolde = 3m }, 6, false);
            ConsultationBalanceUIRules.CalculerSsTotaux(intervalles, sousTotaux, new CompteConsultationBalanceUI { CompteCode = "606000", PSolde = 1000m }, 6, false);

            // Subtotal 0 is 100 + 30 = 130. Its debit of 150 comes from 401100 alone, because
            // 408000 sets no debit.
            Assert.Equal(130m, sousTotaux[0].PSolde);
            Assert.Equal(150m, sousTotaux[0].PCumulDebit);
            Assert.Equal(100m, sousTotaux[1].PSolde);
            // Subtotal 2 is 7 + 3 = 10. Neither of its accounts sets PCumulDebit, so that amount
            // stays 0.
            Assert.Equal(10m, sousTotaux[2].PSolde);
            Assert.Equal(0m, sousTotaux[2].PCumulDebit);
            Assert.Equal(130m, sousTotaux[3].PSolde);
        }
    }
}
