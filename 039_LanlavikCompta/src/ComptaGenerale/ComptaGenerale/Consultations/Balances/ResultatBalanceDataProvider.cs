/*
 * Loads the enterprise result for the balance being consulted by running a balance-service call on
 * a BackgroundWorker, then pushes it to the module's display. A string key built from the
 * consultation end date and the optional situation period marks each load in progress. The key is
 * registered before the worker starts and checked again on completion. It is released on success,
 * on a service failure or an exception, or all at once by SupprimerTousLesChargement. A second
 * request with a key still in progress is ignored, and a completion whose key is no longer
 * registered does not refresh the display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    public class ResultatBalanceDataProvider
    {
        #region Fields

        /// <summary>
        /// Supplies period loading, business-result checking, the filters, revision data and the
        /// entity that the result refresh writes into.
        /// </summary>
        private readonly ConsultationBalanceModule _module;
        //La clé de cette string est la concaténation de la date de fin de consultation et de l'identifiant de la période de situation s'il y en a une.
        //Elle est calculée par la méthode CalculerCle.
        private readonly Dictionary<string, string> _balanceEnCoursDeChargement;

        /// <summary>
        /// Key under which Bg_DoWork stores the load key in an exception's Data, so the completion
        /// handler can find which load to release.
        /// </summary>
        private const string INFOS_RESULTAT_BAL = "INFOResultatBAL";

        private const string ConsultationBalanceFormResx =
            "ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm";

        #endregion

        #region Methods

        /// <summary>
        /// Guards against starting a second computation for the same end date and period while one
        /// is still running.
        /// </summary>
        private bool EstEnCoursChargementAsync(string cle)
        {
            return _balanceEnCoursDeChargement.ContainsKey(cle);
        }

        /// <summary>
        /// Duplicates are ignored, so registering an already pending key does nothing. The key maps
        /// to itself, which lets the error path match on the value.
        /// </summary>
        private void AjouterCleEnCoursDeChargement(DateTime? dtConsultationFin, Guid? periodeSituationId, Guid dossierId)
        {
            if (!_balanceEnCoursDeChargement.ContainsKey(CalculerCle(dtConsultationFin, periodeSituationId, dossierId)))
                _balanceEnCoursDeChargement.Add(CalculerCle(dtConsultationFin, periodeSituationId, dossierId),
                    CalculerCle(dtConsultationFin, periodeSituationId, dossierId));
        }

        private void SupprimerCleEnCoursDeChargement(string cle)
        {
            if (_balanceEnCoursDeChargement.ContainsKey(cle))
                _balanceEnCoursDeChargement.Remove(cle);
        }
        #endregion

        #region methodes

        public ResultatBalanceDataProvider(ConsultationBalanceModule module)
        {
            _module = module;
            _balanceEnCoursDeChargement = new Dictionary<string, string>();
        }

        /// <summary>
        /// Returns null when there is no situation period and no end date to use, or when the
        /// period cannot be loaded. Callers treat null as "nothing to load".
        /// </summary>
        private string CalculerCle(DateTime? dtConsultationFin, Guid? periodeSituationId, Guid dossierId)
        {
            DateTime? clefConcatenee = null;
            // si c'est un calcul de periode spécifique, il faut récupérer la date fin de cette période.
            if (GuidHelper.IsNullOrEmpty(periodeSituationId))
            {
                // Without a situation period, the consultation end date alone forms the key.
                clefConcatenee = dtConsultationFin.Value;
            }
            else
            {
                // With a situation period, its own end date is used instead of the consultation
                // end date, so requests for the same period share one key.
                var result =
                    _module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description)
                        .ChargerPeriodeParId(dossierId, periodeSituationId.Value);
                if (_module.CheckBusinessResult(result) && result.Value != null)
                    clefConcatenee = result.Value.DtFin;
            }
            string cle = null;
            if (clefConcatenee != null)
            {
                // Invariant culture keeps the key stable whatever the user's regional settings.
                // The trailing "_" is followed by the period id only for situation periods, so
                // both kinds of key have the same shape.
                cle = clefConcatenee.Value.ToString(CultureInfo.InvariantCulture) + "_";
                if (!GuidHelper.IsNullOrEmpty(periodeSituationId))
                    cle += periodeSituationId.Value.ToString();
            }

            return cle;
        }

        /// <summary>
        /// Récupére le résultat d'exercice pour la balance en cours.
        /// </summary>
        /// <param name="filtre">filtre à appliquer.</param>
        public void ChargerInfosResultatBalanceAsync(CriteresConsultationBalanceUI filtre,
            List<PeriodeTravail> listePeriodeTravail, bool estCalculExtraComptable)
        {
            // A null key (period not found) means nothing is loaded.
            string cleChargement = filtre != null
                ? CalculerCle(filtre.DtConsultationFin, filtre.PeriodeSituationId, filtre.DossierId)
                : null;
            // Does nothing when the key is null or the same load is already pending.
            if (cleChargement != null && !EstEnCoursChargementAsync(cleChargement))
            {
                var bg = new BackgroundWorker();
                bg.DoWork += Bg_DoWork;
                bg.RunWorkerCompleted += Bg_RunWorkerCompleted;

                // Set by the adapter through the out parameter. When it comes back false, no
                // service call is made and the display is reset to empty.
                bool valeurChampAmortisseable = true;
                var calculBalancesAcalculer = ConsultationBalanceAdaptateur.CreerParametrageCalculBalance(filtre,
                    listePeriodeTravail, filtre.ModeFiscalGestion, estCalculExtraComptable,
                    _module,
                    ContextDossierCourantHelper.Instance.TailleNumeroCompte,
                    _module.Filtres.ListeIntervCptCycleRevision, out valeurChampAmortisseable, _module.ListeCycleRevision,
                    _module.InfoRevision);
                // If building the parameters fails, nothing is registered and the worker is never
                // started.
                if (_module.CheckBusinessResult(calculBalancesAcalculer))
                {
                    if (valeurChampAmortisseable)
                    {
                        //pour le résultat de balance il faut forcément inclure le Résultat de l'exercice précédent sinon on ne peut pas faire le cumul.
                        //Ce flag 'InclureResultatPPMoins1' ne sert plus que pour le calcul de la balance résultat.
                        calculBalancesAcalculer.Value.DonneesDemandees.InclureResultatPPMoins1 = true;

                        // Cle travels with the worker argument so the completion or error path can
                        // release exactly this load.
                        var parametreCalcul = new ParamCalculResultatBalanceAsync
                        {
                            ParamCalcul = calculBalancesAcalculer.Value,
                            Cle = cleChargement
                        };
                        //On indique que l'on se met en attente de traitement.
                        AjouterCleEnCoursDeChargement(filtre.DtConsultationFin, filtre.PeriodeSituationId,
                            filtre.DossierId);

                        // The key is registered before this call, so a completion can never arrive
                        // for an unregistered key unless everything was cleared in between.
                        bg.RunWorkerAsync(parametreCalcul);
                    }
                    else
                    {
                        // Empty account list and a result with a fresh Key, so the display shows
                        // no result rather than a stale one.
                        _module.CurrentEntity.Comptes = new List<CompteConsultationBalanceUI>();
                        _module.CurrentEntity.Resultats = new ResultatConsultationBalanceUI
                        {
                            Key = Guid.NewGuid()
                        };
                    }
                }
            }
        }

        private void Bg_DoWork(object sender, DoWorkEventArgs e)
        {
            var parametreCalcul = e.Argument as ParamCalculResultatBalanceAsync;
            // Runs on the worker thread, so the service configuration of the main singleton is
            // applied here before calling the service.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            // Result is assigned before the call, so the completion handler still receives Cle
            // when the service reports a failure and Resultat stays null.
            e.Result = parametreCalcul;

            try
            {
                var resultat =
                    ServiceProviderHelper<IBalanceStreamingService>.Instance.CalculerResultatEntreprise(
                        parametreCalcul.ParamCalcul);

                if (resultat.Br.IsSuccess)
                    parametreCalcul.Resultat = resultat.ResultatEntreprise;
            }
            catch (Exception err)
            {
                // L'exception porte la clé du chargement sous INFOS_RESULTAT_BAL et est relancée :
                // elle arrive dans e.Error de RunWorkerCompleted, qui libère cette clé.
                err.Data.Add(INFOS_RESULTAT_BAL, parametreCalcul.Cle);
                // Rethrowing hands the exception to RunWorkerCompleted as e.Error.
                throw;
            }
        }

        private void Bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The Error branch must come first, because reading e.Result when Error is set throws.
            if (e.Error != null)
            {
                if (e.Error.Data.Contains(INFOS_RESULTAT_BAL) &&
                    e.Error.Data[INFOS_RESULTAT_BAL] is string)
                {
                    // on tente de retirer le traitement de la liste des chargements.
                    string cleTraitement = (string)e.Error.Data[INFOS_RESULTAT_BAL];
                    // Entries whose value equals the key, ignoring case, are collected first and
                    // then removed, so the dictionary is not modified while it is being
                    // enumerated.
                    var balancesARemove = _balanceEnCoursDeChargement.Where(bal =>
                    {
                        return bal.Value.Equals(cleTraitement, StringComparison.OrdinalIgnoreCase);
                    }).ToList();
                    _balanceEnCoursDeChargement.RemoveRange(balancesARemove);
                }
            }
            else if (e.Result != null)
            {
                var calculBalancesAcalculer = e.Result as ParamCalculResultatBalanceAsync;
                if (calculBalancesAcalculer != null && calculBalancesAcalculer.Resultat != null)
                {
                    string cleATester = null;

                    // The key is rebuilt from the filters that were sent. A date interval uses its
                    // DateFin without a period. Otherwise PeriodeP is taken as a situation period,
                    // and its end date is looked up again through CalculerCle.
                    if (calculBalancesAcalculer.ParamCalcul.Filtres.PeriodeP is PeriodeIntervalleDateBalance)
                    {
                        cleATester = CalculerCle(
                     (calculBalancesAcalculer.ParamCalcul.Filtres.PeriodeP as PeriodeIntervalleDateBalance).DateFin,
                     null, calculBalancesAcalculer.ParamCalcul.Filtres.DossierId);
                    }
                    else
                    {
                        cleATester = CalculerCle(null,
                     (calculBalancesAcalculer.ParamCalcul.Filtres.PeriodeP as PeriodeDeSituationBalance).PeriodeId,
                     calculBalancesAcalculer.ParamCalcul.Filtres.DossierId);
                    }

                    // If SupprimerTousLesChargement cleared the keys while the worker ran, this
                    // test fails and the late result is dropped without touching the display.
                    if (!string.IsNullOrEmpty(cleATester) && _balanceEnCoursDeChargement.ContainsKey(cleATester))
                    {
                        _module.ActualiserVisuelResultatBalanceAsynch(calculBalancesAcalculer.Resultat);
                        SupprimerCleEnCoursDeChargement(cleATester);
                    }
                }
                else if (calculBalancesAcalculer != null)
                {
                    // échec du service : on libère la clé pour qu'un prochain chargement soit relancé.
                    SupprimerCleEnCoursDeChargement(calculBalancesAcalculer.Cle);
                }
            }
        }

        /// <summary>
        /// Basiquement, il faut tuer tous les chargemnet asynchrones car on fermer la balance
        /// </summary>
        public void SupprimerTousLesChargement()
        {
            // Running workers are not stopped; clearing the keys only makes their completions skip
            // the display refresh.
            _balanceEnCoursDeChargement.Clear();
        }

        private static string ObtenirResource(string nomVariableResx)
        {
            // Resource names are built as the form's resx base name, a dot, then the variable
            // name.
            return Lanlavik.ApplicationResources.Instance.GetString(string.Concat(ConsultationBalanceFormResx, ".",
                nomVariableResx));
        }

        #endregion
    }
}
