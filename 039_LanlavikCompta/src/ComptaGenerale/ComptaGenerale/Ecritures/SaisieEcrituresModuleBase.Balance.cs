/*
 * Computes an account's balance in the background for the entry module and caches it.
 * ChargerInfosCompteAsync gets a cache key and calculation parameters from the module, marks the
 * key as loading and starts a BackgroundWorker. On the worker thread, bg_DoWork calls the balance
 * service. bg_RunWorkerCompleted then stores the result in the module's CacheResultatCptBalance,
 * clears the loading mark and raises a property-changed notification for the property named by the
 * caller. The loading dictionary stops a second request for a key that is still loading from
 * starting a duplicate calculation.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;

    public abstract partial class SaisieEcrituresModuleBase
    {
        protected class BalanceCompteProvider
        {
            private SaisieEcrituresModuleBase _module;
            /// <summary>
            /// Maps each loading key to the account id read from its "CompteId" entry, so the
            /// failure paths, which only know the account id, can still find and remove the
            /// matching keys.
            /// </summary>
            private Dictionary<EntityKey, Guid> _comptesEnCoursDeChargement;
            /// <summary>
            /// Name of the exception Data entry in which bg_DoWork stores the account id, so the
            /// completion handler can tell which account failed.
            /// </summary>
            private const string INFOSBalance = "INFOSBalance";

            private bool EstEnCoursChargementAsync(EntityKey cle)
            {
                return _comptesEnCoursDeChargement.ContainsKey(cle);
            }

            private void AjouterCleEnCoursDeChargement(EntityKey cle)
            {
                if (!this._comptesEnCoursDeChargement.ContainsKey(cle))
                {
                    // The key must contain a Guid under "CompteId", or this cast throws.
                    this._comptesEnCoursDeChargement.Add(cle, (Guid)cle["CompteId"]);
                }
            }

            private void SupprimerCleEnCoursDeChargement(EntityKey cle)
            {
                if (this._comptesEnCoursDeChargement.ContainsKey(cle))
                {
                    this._comptesEnCoursDeChargement.Remove(cle);
                }
            }

            public BalanceCompteProvider(SaisieEcrituresModuleBase module)
            {
                _module = module;
                this._comptesEnCoursDeChargement = new Dictionary<EntityKey, Guid>();
            }

            /// <summary>
            /// Returns without doing anything when the key or parameters cannot be built or the key
            /// is already loading, so callers can call it repeatedly while a property is read.
            /// </summary>
            public void ChargerInfosCompteAsync(Guid dossierId, Guid exerciceId, Guid compteId, ModeCalculCptBalance modeCalcul, DateTime? datePiece, string nomPropriete, short tailleNumeroCompte)
            {
                var cleBalance = _module.CreerEntityKeyBalanceCompte(exerciceId, compteId, modeCalcul, datePiece, true);
                var paramClacul = _module.CreerParamCalculCptBalance(dossierId, exerciceId, compteId, modeCalcul, datePiece, true);
                if (cleBalance.IsSuccess && cleBalance.Value != null
                    && !EstEnCoursChargementAsync(cleBalance.Value) //la balance est déjà en cours de calcul pour le compte
                    && paramClacul.IsSuccess && paramClacul.Value != null)
                {
                    var bw = new BackgroundWorker();
                    bw.DoWork += new DoWorkEventHandler(bg_DoWork);
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);
                    var paramCalculBalance = paramClacul.Value;
                    // Quantity balances are requested too, matching the SoldeQte part of the
                    // result.
                    paramCalculBalance.CalculerQte = true;
                    var paramCalculBalanceAsync = new ParamCalculBalanceAsync { ParamCalcul = paramCalculBalance };
                    paramCalculBalanceAsync.ParamCalcul.TailleNumeroCompte = tailleNumeroCompte;
                    paramCalculBalanceAsync.NomProprieteARaffraichir = nomPropriete;
                    // The key is marked before the worker starts, so a call arriving before
                    // completion is filtered by the check above.
                    AjouterCleEnCoursDeChargement(cleBalance.Value);//cacher la cle pour le calcul en cours

                    bw.RunWorkerAsync(paramCalculBalanceAsync);
                }
            }

            /// <summary>
            /// Every path that ends a calculation must clear the loading mark, or later requests
            /// for that account would be ignored.
            /// </summary>
            private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                if (e.Error != null)
                {
                    if (e.Error.Data.Contains(INFOSBalance)
                        && e.Error.Data[INFOSBalance] is Guid)
                    {
                        var idCompte = (Guid)e.Error.Data[INFOSBalance];
                        // ToList copies the matches first so the dictionary is not changed while
                        // being enumerated; every key of that account is released, whatever its
                        // mode or date.
                        var ele = _comptesEnCoursDeChargement.Where(cpt => cpt.Value.IsEqual(idCompte)).ToList();
                        _comptesEnCoursDeChargement.RemoveRange(ele);
                    }
                }
                else if (e.Result != null)
                {
                    ParamCalculBalanceAsync parComptes = e.Result as ParamCalculBalanceAsync;
                    if (parComptes != null && _module.CheckBusinessResult(parComptes.Br) && parComptes.Resultat != null )
                    {
                        // If the service returned no row, a zero balance of type Nul is cached, so
                        // the account counts as computed rather than being requested again.
                        if (parComptes.Resultat.ResultatCalculBalance == null)
                        {
                            parComptes.Resultat.ResultatCalculBalance = new ResultatCalculCptBalance
                            {
                                CompteId = parComptes.ParamCalcul.ListeCompteId[0],
                                SoldeMontant = 0,
                                SoldeQte = new ResultatCalculCptQteBalance
                                {
                                    SoldeQte1 = 0,
                                    SoldeQte2 = 0
                                },
                                TypeSoldeMontant = TypeSoldeAttendu.Nul
                            };
                        }
                        var cleBalance = _module.CreerEntityKeyBalanceCompte(parComptes.ParamCalcul.ExerciceId, parComptes.ParamCalcul.ListeCompteId[0], parComptes.ParamCalcul.ModeCalcul, parComptes.ParamCalcul.DateFin, false);
                        if (cleBalance.IsSuccess && cleBalance.Value != null)
                        {
                            _module.CacheResultatCptBalance.Add(cleBalance.Value, parComptes.Resultat);
                            // Clearing the mark after caching means a new call finds the cached
                            // value instead of starting another calculation.
                            SupprimerCleEnCoursDeChargement(cleBalance.Value);//on signale que c'est fini en plus de l'avoir mis en cache
                            //forcer le calcul du libellé du compte
                            _module.RaisePropertyChanged(parComptes.NomProprieteARaffraichir);
                        }
                    }
                    else if (parComptes != null)
                    {
                        // The business result failed or there is no result: the account's keys are
                        // released so a later call can try again.
                        var ele = _comptesEnCoursDeChargement.Where(cpt => cpt.Value.IsEqual(parComptes.ParamCalcul.ListeCompteId[0])).ToList();
                        _comptesEnCoursDeChargement.RemoveRange(ele);
                    }
                }
            }

            private void bg_DoWork(object sender, DoWorkEventArgs e)
            {
                // Called first so that the service call below runs on this worker thread with the
                // configuration set here.
                ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
                var parComptes = e.Argument as ParamCalculBalanceAsync;
                // The result is filled with the key fields and assigned to e.Result before the
                // call, so completion gets a result even when the service returns no rows.
                var resCpt = new BalanceCompte
                {
                    CompteId = parComptes.ParamCalcul.ListeCompteId[0],
                    ExerciceId = parComptes.ParamCalcul.ExerciceId,
                    ModeCalcul = parComptes.ParamCalcul.ModeCalcul,
                    DateFin = parComptes.ParamCalcul.DateFin
                };
                parComptes.Resultat = resCpt;
                parComptes.Br = new BusinessResult ();
                e.Result = parComptes;

                try
                {
                    // Only the first account in ListeCompteId and the first returned row are used;
                    // the request is for a single account.
                    var parCalcules = ServiceProviderHelper<IBalanceService>.Instance.CalculSoldeCptBalance(parComptes.ParamCalcul, null);
                    parComptes.Br.Merge(parCalcules);
                    if (parCalcules.IsSuccess && parCalcules.Value != null && parCalcules.Value.Count > 0)
                    {
                        resCpt.ResultatCalculBalance = parCalcules.Value[0];
                    }
                }
                catch (Exception ex)
                {
                    // information ajoutée à l'exception pour permettre de l'identifier 
                    ex.Data.Add(INFOSBalance, parComptes.ParamCalcul.ListeCompteId[0]);
                    // Rethrowing makes BackgroundWorker report the exception in e.Error, where the
                    // tagged account id lets the handler release its keys.
                    throw;
                }
            }
        }

        //Type pour le calcul asynchrone de la balance
        [DataContract]
        private class ParamCalculBalanceAsync
        {
            /// <summary>
            /// Carries the parameters into the worker and the result, business result and property
            /// name back to the completion handler.
            /// </summary>
            [DataMember]
            public ParamCalculCptBalance ParamCalcul { get; set; }
            [DataMember]
            public string NomProprieteARaffraichir { get; set; }

            [DataMember]
            public BalanceCompte Resultat { get; set; }
            [DataMember]
            public BusinessResult Br { get; set; }
        }


        [DataContract]
        protected class BalanceCompte
        {
            /// <summary>
            /// Account, fiscal year, calculation mode and end date are all marked as key, so a
            /// balance exists per combination of these four values.
            /// </summary>
            [Key, DataMember]
            public Guid CompteId { get; set; }
            [Key, DataMember]
            public Guid ExerciceId { get; set; }
            [Key, DataMember]
            public ModeCalculCptBalance ModeCalcul { get; set; }
            [Key, DataMember]
            public DateTime? DateFin { get; set; }
            [DataMember]
            public ResultatCalculCptBalance ResultatCalculBalance { get; set; }
        }
    }
}
