/*
 * Loads per-account General Ledger results in the background, and declares the module's bindable
 * view properties, its commands and its period checks. ResultatGLManager keeps the account numbers
 * whose load is running. Each request runs on a BackgroundWorker that calls the streaming service.
 * On completion the result is either pushed to the module through ActualiserVisuelResultatGLAsynch
 * or dropped, and the account's key is freed. The manager also remembers the last requested
 * situation period and end date, so DetectionRechargementExercice can discard the cached fiscal
 * year when either changes. EvaluerPeriode sets EstPeriodeClose from the fiscal year or the period
 * named by the last applied filter.
 */
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Module de base de la consultation du Grand Livre.
    /// </summary>
    public abstract partial class ConsultationGLModuleBase : ConsultationMvtModuleBase<ConsultationGLUI, ConsultationGLUIView, FiltreConsultationMvt, FiltreConsultationMvtView>, IContexteInitialiseur<ContexteInformationGL>, ISelectionPeriodeTravail, ICtrlCommentaire
    {
        #region Classes privées

        private class ResultatGLManager
        {
            /// <summary>
            /// Owning module, used on completion to check the business result and to refresh the
            /// view with the loaded account.
            /// </summary>
            private ConsultationGLModuleBase _module = null;
            /// <summary>
            /// Key under which a failed load stores its account number in the exception's Data, so
            /// the completion handler knows which account to release.
            /// </summary>
            private const string INFOSResultatGL = "INFOResultatGL";
            /// <summary>
            /// Accounts with a load in flight, stored with the account number as both key and
            /// value. On success the key is checked; on error entries are matched by value.
            /// </summary>
            private Dictionary<string, string> _comptesEnCoursDeChargement = null;
            
            public ResultatGLManager(ConsultationGLModuleBase module)
            {
                this._module = module;
                _comptesEnCoursDeChargement = new Dictionary<string, string>();

                // No fiscal year is known until a successful result supplies one in the completion
                // handler.
                ExerciceP = null;
            }

            private bool EstEnCoursChargementAsync(string cle)
            {
                return _comptesEnCoursDeChargement.ContainsKey(cle);
            }

            private void AjouterCleEnCoursDeChargement(string cle)
            {
                // The guard keeps a duplicate account number from making Dictionary.Add throw.
                if (!_comptesEnCoursDeChargement.ContainsKey(cle))
                {
                    _comptesEnCoursDeChargement.Add(cle, cle);
                }
            }

            private void SupprimerCleEnCoursDeChargement(string cle)
            {
                if (_comptesEnCoursDeChargement.ContainsKey(cle))
                {
                    _comptesEnCoursDeChargement.Remove(cle);
                }
            }

            /// <summary>
            /// A null filter is ignored. A request for an account that is already loading is
            /// dropped, not queued, so a second click on the same account while the first runs does
            /// nothing.
            /// </summary>
            public void ChargerInfosCompteAsync(FiltresConsultationResultatGL filtre)
            {
                if (filtre != null &&
                    !EstEnCoursChargementAsync(filtre.Compte))
                {
                    // The period and end date are stored before the worker starts, so
                    // DetectionRechargementExercice compares later filters against the last one
                    // actually requested.
                    PeriodeSituationIdP = filtre.PeriodeSituationIdP;
                    DateFinP = filtre.DateFinP;

                    BackgroundWorker backWorker = new BackgroundWorker();
                    backWorker.DoWork += bg_DoWork;
                    backWorker.RunWorkerCompleted += bg_RunWorkerCompleted;

                    ParamCalculResultatGLAsync paramCalculResultatGLAsync = new ParamCalculResultatGLAsync();

                    paramCalculResultatGLAsync.ParamCalcul = filtre;

                    // The key is added before RunWorkerAsync, so a repeat call for this account
                    // made right after is rejected by the check above.
                    AjouterCleEnCoursDeChargement(filtre.Compte);
                    backWorker.RunWorkerAsync(paramCalculResultatGLAsync);
                }
            }

            /// <summary>
            /// An error releases the account only when the exception carries the account number
            /// under INFOSResultatGL. An error without that tag leaves the key in place until
            /// SupprimerTousLesChargement clears every key.
            /// </summary>
            private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                if (e.Error != null)
                {
                    if (e.Error.Data.Contains(INFOSResultatGL) && 
                        e.Error.Data[INFOSResultatGL] is string)
                    {
                        string numeroCompte = (string)e.Error.Data[INFOSResultatGL];

                        // The current-culture comparison matches entries by value rather than by
                        // key. The list is materialised first so the dictionary is not changed
                        // while it is being enumerated.
                        var element = _comptesEnCoursDeChargement.Where(cpt => cpt.Value.Equals(numeroCompte, StringComparison.CurrentCulture)).ToList();
                        _comptesEnCoursDeChargement.RemoveRange(element);

                        return;
                    }
                }
                else if(e.Result != null)
                {
                    ParamCalculResultatGLAsync param = e.Result as ParamCalculResultatGLAsync;

                    // A result that is null, or whose Br the module's CheckBusinessResult rejects,
                    // takes the else branch and only frees the account.
                    if (param != null && 
                        param.Resultat != null &&
                        _module.CheckBusinessResult(param.Resultat.Br))
                    {
                        string numeroCompte = param.ParamCalcul.Compte;

                        // The view is refreshed only if the key is still present. After
                        // SupprimerTousLesChargement has cleared the keys, a late result from a
                        // worker still running is not shown.
                        if (numeroCompte != null && 
                            _comptesEnCoursDeChargement.ContainsKey(numeroCompte))
                        {
                            _module.ActualiserVisuelResultatGLAsynch(param.Resultat);
                            SupprimerCleEnCoursDeChargement(numeroCompte);
                        }

                        // The fiscal year is recorded from every accepted result, even one whose
                        // display was skipped because its key was gone.
                        ExerciceP = param.Resultat.ExerciceP;
                    }
                    else if (param != null)
                    {
                        SupprimerCleEnCoursDeChargement(param.ParamCalcul.Compte);
                    }
                }
            }

            /// <summary>
            /// Runs on a worker thread. It copies the main singleton's configuration into the
            /// service provider before calling the service, and returns the same parameter object
            /// as Result with Resultat filled in.
            /// </summary>
            private void bg_DoWork(object sender, DoWorkEventArgs e)
            {
                ParamCalculResultatGLAsync paramCalculResultatGLAsync = e.Argument as ParamCalculResultatGLAsync;
                ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
                e.Result = paramCalculResultatGLAsync;

                IConsultationMvtStreamingService service = ServiceProviderHelper<IConsultationMvtStreamingService>.Instance;

                try
                {
                    paramCalculResultatGLAsync.Resultat = service.ChargerConsultationResultatGL(paramCalculResultatGLAsync.ParamCalcul);
                }
                catch (Exception ex)
                {
                    // The account number is attached before rethrowing. The bare throw keeps the
                    // original stack, and BackgroundWorker hands the exception to the completion
                    // handler as e.Error.
                    ex.Data.Add(INFOSResultatGL, paramCalculResultatGLAsync.ParamCalcul.Compte);
                    throw;
                }
            }

            /// <summary>
            /// Running workers are not cancelled. Their results later find no key, so they do not
            /// refresh the view.
            /// </summary>
            public void SupprimerTousLesChargement()
            {
                _comptesEnCoursDeChargement.Clear();
            }

            /// <summary>
            /// Description du résultat.
            /// </summary>
            internal Periodes.Exercices.Exercice ExerciceP { get; private set; }

            internal Guid? PeriodeSituationIdP { get; private set; }

            internal DateTime? DateFinP { get; private set; }

            /// <summary>
            /// Nullable Equals treats null and a value as different, so changing from no period to
            /// a period, changing the period id, or changing the end date all clear the cached
            /// fiscal year on both the manager and the filter. For example, moving the end date
            /// into another month with the same period resets ExerciceP.
            /// </summary>
            internal void DetectionRechargementExercice(FiltresConsultationResultatGL filtres)
            {
                // On souhaite détecter le changement d'exercice pour vider l'exercice, cela permettra, entre autre, de recharger le prêfixe s'il y a eu un changement d'exercice
                if ((!PeriodeSituationIdP.HasValue && filtres.PeriodeSituationIdP.HasValue) ||
                    (!PeriodeSituationIdP.Equals(filtres.PeriodeSituationIdP)) ||
                    (!DateFinP.HasValue && filtres.DateFinP.HasValue) ||
                    (!DateFinP.Equals(filtres.DateFinP)))
                {
                    ExerciceP = null;
                    filtres.ExerciceP = null;
                }
            }
        }

        /// <summary>
        /// Carrier passed to the worker as its argument: the filter goes in, and the service result
        /// comes back on the same object.
        /// </summary>
        [DataContract]
        private class ParamCalculResultatGLAsync
        {
            [DataMember]
            public FiltresConsultationResultatGL ParamCalcul
            {
                get;
                set;
            }

            [DataMember]
            public ConsultationMvtGLResultat Resultat
            {
                get;
                set;
            }
        }

        #endregion        

        #region ViewProperties

        /// <summary>
        /// Bindable boolean telling whether the module has a management journal, registered under
        /// the string name given to the constructor.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationGLModuleBase, bool> PossedeJnlGestionProperty = new ViewValueProperty<ConsultationGLModuleBase, bool>("PossedeJnlGestion");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, bool> PossedeIsareviseProperty = new ViewValueProperty<ConsultationGLModuleBase, bool>("PossedeIsarevise");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, bool> EstPrestataireProperty = new ViewValueProperty<ConsultationGLModuleBase, bool>("EstPrestataire");

        /// <summary>
        /// Guid-typed view values such as this one hold identifiers. Date-end values below are
        /// exposed as strings rather than DateTime.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationGLModuleBase, Guid> PeriodeIdProperty = new ViewValueProperty<ConsultationGLModuleBase, Guid>("PeriodeId");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, string> DateFinPProperty = new ViewValueProperty<ConsultationGLModuleBase, string>("DateFinP");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, string> DateFinPMoins1Property = new ViewValueProperty<ConsultationGLModuleBase, string>("DateFinPMoins1");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, Guid> CompteIdProperty = new ViewValueProperty<ConsultationGLModuleBase, Guid>("CompteId");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, string> LibelleEnteteFiltresProperty = new ViewValueProperty<ConsultationGLModuleBase, string>("LibelleEnteteFiltres");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, bool> EstPeriodeCloseProperty = new ViewValueProperty<ConsultationGLModuleBase, bool>("EstPeriodeClose");

        /// <summary>
        /// Visibility-typed values are bound directly to element visibility, so the view needs no
        /// converter for them.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationGLModuleBase, Visibility> SoldePMoins1VisibilityProperty = new ViewValueProperty<ConsultationGLModuleBase, Visibility>("SoldePMoins1Visibility");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, Visibility> EstCommentaireVisibleProperty = new ViewValueProperty<ConsultationGLModuleBase, Visibility>("EstCommentaireVisible");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, Ecritures.Enumerations.ClasseEcriture> SelectionClasseEcritureProperty = new ViewValueProperty<ConsultationGLModuleBase, Ecritures.Enumerations.ClasseEcriture>("SelectionClasseEcriture");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, Ecritures.Enumerations.EtatPointage> SelectionEtatPointageProperty = new ViewValueProperty<ConsultationGLModuleBase, Ecritures.Enumerations.EtatPointage>("SelectionEtatPointage");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, bool> EstAfficheCommentaireCompteProperty = new ViewValueProperty<ConsultationGLModuleBase, bool>("EstAfficheCommentaireCompte");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, bool> EstAfficheCommentaireEcritureProperty = new ViewValueProperty<ConsultationGLModuleBase, bool>("EstAfficheCommentaireEcriture");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, bool> InclusionAnalytiqueProperty = new ViewValueProperty<ConsultationGLModuleBase, bool>("InclusionAnalytique");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, Visibility> ComposantGestionVisibilityProperty = new ViewValueProperty<ConsultationGLModuleBase, Visibility>("ComposantGestionVisibility");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, bool> FiltreEstDeplieProperty = new ViewValueProperty<ConsultationGLModuleBase, bool>("FiltreEstDeplie");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, string> TitreFenetreProperty = new ViewValueProperty<ConsultationGLModuleBase, string>("TitreFenetre");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, Guid> IdFoncCycleProperty = new ViewValueProperty<ConsultationGLModuleBase, Guid>("IdFoncCycle");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, string> LibelleNavigLimiteeProperty = new ViewValueProperty<ConsultationGLModuleBase, string>("LibelleNavigLimitee");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, Visibility> VisibiliteLibelleNavigLimiteeProperty = new ViewValueProperty<ConsultationGLModuleBase, Visibility>("VisibiliteLibelleNavigLimitee");

        public static readonly ViewValueProperty<ConsultationGLModuleBase, bool> EstCompteBrideProperty = new ViewValueProperty<ConsultationGLModuleBase, bool>("EstCompteBride");

        /// <summary>
        /// Right level applied to the comment control, typed with the rights library's RightType.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationGLModuleBase, RightType> DroitCommentaireControleProperty = new ViewValueProperty<ConsultationGLModuleBase, RightType>("DroitCommentaireControle");

        /// <summary>
        /// Wires the command name to its static Execute handler and to a CanExecute handler that
        /// decides when the table can be modified.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationGLModuleBase> ModifierTableauCommandProperty = new ViewCommandProperty<ConsultationGLModuleBase>("ModifierTableauCommand", ModifierTableauCommandProperty_Execute, ModifierTableauCommandProperty_CanExecute);

        /// <summary>
        /// This command and the ones after it are given no CanExecute handler.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationGLModuleBase> OuvrirConsultationBalanceCommandProperty = new ViewCommandProperty<ConsultationGLModuleBase>("OuvrirConsultationBalanceCommand", OuvrirConsultationBalanceCommandProperty_Execute);

        public static readonly ViewCommandProperty<ConsultationGLModuleBase> AfficherModaleCommentairePmoins1CommandProperty = new ViewCommandProperty<ConsultationGLModuleBase>("AfficherModaleCommentairePmoins1Command", AfficherModaleCommentairePmoins1CommandProperty_Execute);

        public static readonly ViewCommandProperty<ConsultationGLModuleBase> AfficherModaleCommentairePeriodePrecCommandProperty = new ViewCommandProperty<ConsultationGLModuleBase>("AfficherModaleCommentairePeriodePrecCommand", AfficherModaleCommentairePeriodePrecCommandProperty_Execute);

        public static readonly ViewCommandProperty<ConsultationGLModuleBase> OuvrirParametragePlanComptableCommandProperty = new ViewCommandProperty<ConsultationGLModuleBase>("OuvrirParametragePlanComptableCommand", OuvrirParametragePlanComptableCommandProperty_Execute);

        #endregion

        #region Methodes

        /// <summary>
        /// Donne la période précédent la période en cours de consultation
        /// </summary>
        /// <returns>La période limite</returns>
        public Periodes.PeriodesTravail.PeriodeTravail DonnerPeriodePmoins1()
        {
            // List.Find returns the first working period of type PMoins1, or null when the list
            // holds none, so callers must handle null.
            return Filtres.ListePeriodeTravail.Find(x => x.TypePeriodeTravail == Periodes.Enumerations.TypePeriodeTravail.PMoins1);
        }

        /// <summary>
        /// Permet de savoir si une période est close ou non.
        /// </summary>
        /// <returns>Résultat de l'évaluation de la période.</returns>
        private Data.BusinessResult EvaluerPeriode()
        {
            //le resultat final
            Data.BusinessResult resultatFinal = new Data.BusinessResult();

            // Without a situation period, the closed state comes from the fiscal year that
            // contains the filter's end date. DateFin.Value throws if the end date is missing.
            if (GuidHelper.IsNullOrEmpty(DernierFiltreApplique.PeriodeSituationId))
            {
                Periodes.Exercices.FiltreExercice filtreExercice = new Periodes.Exercices.FiltreExercice();
                filtreExercice.DossierId = this.DossierId;
                Data.BusinessResult<Periodes.Exercices.Exercice> resultat = ExerciceDataProvider.ChargerExerciceParDate(filtreExercice, DernierFiltreApplique.DateFin.Value);

                if (this.CheckBusinessResult(resultat))
                {
                    // The period counts as closed when the fiscal year is closed or archived, as
                    // judged by ExerciceRules.
                    EstPeriodeClose = Periodes.Exercices.ExerciceRules.EstExerciceClosOuArchive(resultat.Value);

                    // The fiscal year is complete only if both filter dates equal its bounds. For
                    // example, a filter running from the year's start to its midpoint is partial,
                    // so the visa-status filter is forced to all accounts.
                    if (DateHelper.IsEqualTo(DernierFiltreApplique.DateDebut, resultat.Value.DtDeb) && DateHelper.IsEqualTo(DernierFiltreApplique.DateFin, resultat.Value.DtFin))
                    {
                        Filtres.EstExerciceComplet = true;
                    }
                    else
                    {
                        Filtres.EstExerciceComplet = false;
                        Filtres.FiltresGrandLivre.SetValueWithoutEdit(FiltresConsultationMvtGLView.SituationCompteVisaProperty, Ecritures.Enumerations.EtatCompteVisa.TousComptes);
                    }
                }

                // The load result is merged, so its errors reach the caller even when
                // CheckBusinessResult refused it.
                resultatFinal.Merge(resultat);
            }
            else
            {
                Data.BusinessResult<Periodes.Periode> resultat = PeriodeDataProvider.ChargerPeriodeParId(this.DossierId, DernierFiltreApplique.PeriodeSituationId.Value);
                // EstPeriodeClose is set only for a successful, non-null period. Otherwise it
                // keeps its previous value.
                this.CheckBusinessResult(resultat);
                if (resultat.IsSuccess)
                {
                    if (resultat.Value != null)
                    {
                        // Only the Close state marks the period closed; every other state clears
                        // the flag.
                        if (resultat.Value.EtatPeriodeId.Equals(Periodes.Enumerations.EtatPeriode.Close))
                        {
                            EstPeriodeClose = true;
                        }
                        else
                        {
                            EstPeriodeClose = false;
                        }
                    }
                }

                resultatFinal.Merge(resultat);
            }

            // The overlap check through EvaluerPeriodeACheval runs only when the fiscal year or
            // period loaded without error.
            if (resultatFinal.IsSuccess)
            {
                EvaluerPeriodeACheval(DernierFiltreApplique.DateDebut, DernierFiltreApplique.DateFin);
            }

            return resultatFinal;
        }

        /// <summary>
        /// Indique si le déplacement du commentaire est autorisé.
        /// </summary>
        /// <returns>Résultat du test.</returns>
        public bool ControlerDeplacementCommentaireAutorise()
        {
            // Moving a comment is allowed in every case.
            return true;
        }
        #endregion
    }
}
