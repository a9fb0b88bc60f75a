/*
 * Handles the filter criteria, the selected period and cycle changes for the control-file
 * consultation module, and keeps other instances in step through notifications. Default criteria
 * are read from the saved view values. A period change passes a Changing handler that rejects
 * unchanged or unauthorised values, then a Changed handler that reloads the period and its fiscal
 * year to set the consultation dates and replace the consultation working period. A cycle change
 * either comes from ChangerCycle or arrives as a received notification. The CycleCourantId Changed
 * handler broadcasts each change unless the _estEnvoiMessageBalanceRevisionActive flag has been
 * cleared by turning TousCycles off. The stopwatch and trace parameters given to
 * EchangerInfoMonitoring travel with those broadcasts and record the departure and arrival cycles.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.Data;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Input;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Module du listing des dossiers contrôle.
    /// </summary>
    public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>,
        IPerioBrancheManager<DossierControleBrancheUI>,
        IFournisseurUtilisateur,
        IInfoBrancheConsultation,
        IFournisseurCommentairesCompteUI,
        INotificationModule,
        IContexteInitialiseur<ContexteInformationRevision>,
        IVueModule
    {

        #region Méthdoes privées
        /// <summary>
        /// Méthode pour valoriser le filtre de manière anticipée avec les paramètres.
        /// </summary>
        /// <param name="critere">Le critère à valoriser</param>
        private void ValoriserFiltreParDefaut(CriteresDossierControle critere)
        {
            // The saved default values are keyed by zone name. A null result is replaced by an
            // empty dictionary, so every lookup below falls back to its own default: false for the
            // flags and TousVisas for the visa state.
            var valeursFiltre = VueModule.DonnerFiltreParDefaut();

            if (valeursFiltre == null)
            {
                valeursFiltre = new Dictionary<string, string>();
            }

            critere.TousCycles = VueHelper.ValeurFiltre(ZoneSvgTousCycles, valeursFiltre, false);
            critere.ControlesSansAnomalie = VueHelper.ValeurFiltre(ZoneSvgCtrlCoheSsAno, valeursFiltre, false);
            critere.ReplierOuverture = VueHelper.ValeurFiltre(ZoneSvgReplierOuv, valeursFiltre, false);
            critere.EtatBrancheVisa = VueHelper.ValeurFiltreEnumNumericValue(ZoneSvgEtat, valeursFiltre, EtatBrancheVisa.TousVisas);
            // The comment criteria list is rebuilt from scratch, so earlier entries are discarded.
            // Each saved flag that is true adds one enum value, in the fixed order below, and the
            // flags are independent. For example, if SuspensResolus and Importants are both true
            // and the rest are false, the list ends as [SuspensResolus, Importants].
            critere.CriteresCommentaire = new List<CriteresCommentaireRevision>();

            if (VueHelper.ValeurFiltre(ZoneSvgSuspensNonResolus, valeursFiltre, false))
            {
                critere.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensNonResolus);
            }

            if (VueHelper.ValeurFiltre(ZoneSvgSuspensNonResolusClient, valeursFiltre, false))
            {
                critere.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensNonResolusClient);
            }

            if (VueHelper.ValeurFiltre(ZoneSvgSuspensNonResolusSuperviseur, valeursFiltre, false))
            {
                critere.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensNonResolusSuperviseur);
            }

            if (VueHelper.ValeurFiltre(ZoneSvgSuspensNonResolusARevoir, valeursFiltre, false))
            {
                critere.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensNonResolusARevoir);
            }

            if (VueHelper.ValeurFiltre(ZoneSvgSuspensResolus, valeursFiltre, false))
            {
                critere.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensResolus);
            }

            if (VueHelper.ValeurFiltre(ZoneSvgSuspensTous, valeursFiltre, false))
            {
                critere.CriteresCommentaire.Add(CriteresCommentaireRevision.SuspensTous);
            }

            if (VueHelper.ValeurFiltre(ZoneSvgImportants, valeursFiltre, false))
            {
                critere.CriteresCommentaire.Add(CriteresCommentaireRevision.Importants);
            }

            if (VueHelper.ValeurFiltre(ZoneSvgNoteSynthese, valeursFiltre, false))
            {
                critere.CriteresCommentaire.Add(CriteresCommentaireRevision.NoteSynthese);
            }

            if (VueHelper.ValeurFiltre(ZoneSvgReportables, valeursFiltre, false))
            {
                critere.CriteresCommentaire.Add(CriteresCommentaireRevision.Reportables);
            }

            if (VueHelper.ValeurFiltre(ZoneSvgExcluDA, valeursFiltre, false))
            {
                critere.CriteresCommentaire.Add(CriteresCommentaireRevision.ExcluDA);
            }

            if (VueHelper.ValeurFiltre(ZoneSvgNonQualifies, valeursFiltre, false))
            {
                critere.CriteresCommentaire.Add(CriteresCommentaireRevision.NonQualifies);
            }
        }
        #endregion

        #region Propriétés de VueModule

        /// <summary>
        /// Code de la fenêtre en base
        /// </summary>
        public string CodeFenetre
        {
            get
            {
                return CstVueCodeFenetre.ConsultationDossierControle;
            }
        }

        /// <summary>
        /// Métier de Autorisations
        /// </summary>
        public UIForm UIFormMetier
        {
            get { return _uIFormMetier; }
            set { _uIFormMetier = value; }
        }

        /// <summary>
        /// Instance de VueModule
        /// </summary>
        public VueModule VueModule
        {
            get
            {
                // Resolved through InstanceFor with the default description on every access; this
                // property keeps no reference of its own.
                return InstanceFor<VueModule>(VueModule.DefaultDescription);
            }
        }

        #endregion

        #region Contexte

        /// <summary>
        /// Méthode permettant d'initialiser le contexte
        /// </summary>
        /// <param name="contexte">ContexteInformationRevision</param>
        public void InitialiserContexte(ContexteInformationRevision contexte)
        {
            // All five conditions must hold, including a non-empty branch list on the version.
            // Otherwise the current program properties keep their previous values and only the
            // default load below runs.
            if (contexte != null
                && contexte.Parametre != null
                && contexte.Parametre.ProgTrvPerio != null
                && contexte.Parametre.VersionProgTravail != null
                && !contexte.Parametre.VersionProgTravail.ListeBranches.IsNullOrEmpty())
            {
                // The lookup receives a deep copy, so narrowing its branch list to general
                // branches does not touch the context's ProgTrvPerio. That unfiltered object is
                // what the next line hands to the transformation.
                ProgTrvPerioLookupCourant = contexte.Parametre.ProgTrvPerio.DeepCopy();
                ProgTrvPerioLookupCourant.ListeBranche = ProgTrvPerioLookupCourant.ListeBranche.FindAll(p => p.TypeBranche == ProgTrvBrancheType.Generale);
                ProgTrvPerioCourant = ProgTrvBrancheUITransformation.ProgTrvPerioVersProgTrvPerioConsultation(contexte.Parametre.ProgTrvPerio, contexte.Parametre.VersionProgTravail, contexte.Parametre.EstProgActifSurDomaine);
            }

            // Runs in every case, whether or not the context supplied a usable work program.
            Manager.LoadExecutedDefault(this);
        }

        #endregion

        #region Implémentation "logique" du FiltreModelPropertyDescriptor

        /// <summary>+
        /// Méthode appelée lorsque la propriété TousCycles va commencer à être modifiée.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TousCyclesProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresDossierControle, CriteresDossierControleView, bool?> e)
        {
            // Turning "all cycles" off clears the broadcast flag. The next CycleCourantId change
            // is then absorbed by its Changed handler, which only sets the flag back instead of
            // sending a message.
            if (!e.ProposedValue.Value)
            {
                _estEnvoiMessageBalanceRevisionActive = false;
            }
        }

        /// <summary>
        /// Méthode appelée lorsque la propriété CycleCourantId a été modifiée.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CycleCourantIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<DossierControleBrancheUI>, ConsultationDossierControleModule, Guid?> e)
        {
            // A message is sent only when the flag is set, the module is in single-cycle mode and
            // a cycle is selected. It carries a fresh key, the cycle, the period of the last
            // applied filter, and the trace parameters and stopwatch, so the receiver can continue
            // the same measurement. It is queued as immediate and sent at once.
            if (_estEnvoiMessageBalanceRevisionActive && !_tousCycles && !CycleCourantId.IsNullOrEmpty())
            {
                InfosSynchroBalRevDossierControleUI infosSynchroBalRev = new InfosSynchroBalRevDossierControleUI()
                {
                    Key = Guid.NewGuid(),
                    CycleId = CycleCourantId.Value,
                    PeriodeId = _dernierPeriodeIdApplique,
                    ParamTracageChangementCycle = _paramTracageChangementCycle,
                    ChronoDureeChangementCycle = _chronoDureeChangementCycle
                };

                NotificationManager.AjouterMessageAEnvoyerAvecContexte(TypeMessageNotification.ConsultationDossierControleChangementCycle, TypeUrgenceMessageNotification.Immediat, infosSynchroBalRev);
                NotificationManager.EnvoyerMessages();
            }
            else if (!_estEnvoiMessageBalanceRevisionActive)
            {
                _estEnvoiMessageBalanceRevisionActive = true;
            }
        }

        /// <summary>
        /// Méthode appelée lorsque la propriété CycleCourantId va commencer à être modifiée.
        /// </summary>
        /// <param name="sender">Objet qui a renvoyé l'événement</param>
        /// <param name="e">Argument de l'événement</param>
        private void CycleCourantIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<DossierControleBrancheUI>, ConsultationDossierControleModule, Guid?> e)
        {
            // In single-cycle mode, a null or empty proposed cycle is cancelled, so one cycle
            // always stays selected. In "all cycles" mode, the cycle may be cleared.
            if (!_tousCycles && e.ProposedValue.IsNullOrEmpty())
            {
                e.CancelValue = true;
            }
        }

        #endregion

        #region Traitement des Messages

        /// <summary>
        /// Traitement des messages dans le cas de la consultation des dossiers contrôle
        /// </summary>
        /// <param name="sender">contenant l'objet qui a levé l'événement.</param>
        /// <param name="e">contenant les données d'événement.</param>
        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            InternalTraiterMessagesRecus(e);
        }

        /// <summary>
        /// Permet de traiter les messages que l'on a reçu
        /// </summary>
        /// <param name="e">les arguments pour le traitement des messages</param>
        private void InternalTraiterMessagesRecus(TraiterMessagesNotificationRecusEventArgs e)
        {
            bool actualiser = false;

            // Only the first cycle-change message in the batch is taken into account.
            MessageNotificationEventArgs messageChangementCycle = e.ListeMessage.Find(p => p.TypeMessage == TypeMessageNotification.ConsultationDossierControleChangementCycle);
            // When a cycle-change message carries a context and the module is in single-cycle
            // mode, this branch alone runs. Balance or period messages in the same batch are then
            // not examined.
            if (messageChangementCycle is MessageNotificationAvecContexteEventArgs && !_tousCycles)
            {
                MessageNotificationAvecContexteEventArgs message = (MessageNotificationAvecContexteEventArgs)messageChangementCycle;

                // The received cycle is adopted only if it differs from the current one and its
                // period equals this module's filter period. A module showing another period
                // ignores it.
                if (message.Contexte is InfosSynchroBalRevDossierControleUI
                    && !GuidHelper.IsEqual(CycleCourantId, ((InfosSynchroBalRevDossierControleUI)message.Contexte).CycleId)
                    && GuidHelper.IsEqual(Filtres.PeriodeId, ((InfosSynchroBalRevDossierControleUI)message.Contexte).PeriodeId))
                {
                    CycleCourantId = ((InfosSynchroBalRevDossierControleUI)message.Contexte).CycleId;
                    actualiser = true;
                }
            }
            else
            {
                // One balance-modified or period-modified-in-database message is enough to trigger
                // a refresh; the loop stops at the first one found.
                foreach (MessageNotificationEventArgs args in e.ListeMessage)
                {
                    if (args.TypeMessage == TypeMessageNotification.BalanceDejaVerseeModifiee || args.TypeMessage == TypeMessageNotification.PeriodeModifieeEnBDD)
                    {
                        actualiser = true;
                        break;
                    }
                }

            }

            // No refresh happens while no items are loaded. The refresh keeps the current
            // all-cycles mode.
            if (actualiser && CurrentItems != null && CurrentItems.Count > 0)
            {
                ActualiserDossierControle(_tousCycles, true);
            }
        }

        #endregion

        #region Lanceur de message

        /// <summary>
        /// Permet de recuperer le lanceur de notification et d'y ajouter les parametres à la demande
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // The manager is created on first access. It listens to three message types
                // combined as flags: balance modified, period modified in the database, and cycle
                // changed, the last of which this module also sends.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                    _notificationManager.TypesMessageAEcouter = TypeMessageNotification.BalanceDejaVerseeModifiee
                                                               | TypeMessageNotification.PeriodeModifieeEnBDD
                                                               | TypeMessageNotification.ConsultationDossierControleChangementCycle;
                }

                return _notificationManager;
            }
        }

        #endregion

        #region IBrancheManager

        /// <summary>
        /// Méthode pour traiter les messages envoyer
        /// </summary>
        public void TraiterMessagesRecus()
        {
            // Delegates to the manager, which is created on first use if needed.
            NotificationManager.TraiterMessages();
        }

        #endregion

        #region Filtre et période

        /// <summary>
        /// Crée une nouvelle instance du dernier filtre appliqué.
        /// </summary>
        /// <returns>Le critère créé</returns>
        protected override CriteresDossierControle CreerDernierFiltreApplique()
        {
            // Returns empty criteria; values are filled in when a filter is applied.
            return new CriteresDossierControle();
        }

        /// <summary>
        /// Identifiant de la période du dernier filtre appliqué, à défaut celle du filtre courant.
        /// </summary>
        private Guid _dernierPeriodeIdApplique
        {
            get
            {
                // Before any filter has been applied, the period currently in the filter is used,
                // even though it has not been applied yet.
                if (DernierFiltreApplique == null)
                {
                    return Filtres.PeriodeId;
                }

                return DernierFiltreApplique.PeriodeId;
            }
        }

        /// <summary>
        /// Indique si le filtre porte sur tous les cycles.
        /// </summary>
        private bool _tousCycles
        {
            get
            {
                // A null TousCycles counts as false, meaning single-cycle mode.
                return Filtres.TousCycles.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Indique si les contrôles sans anomalie sont affichés.
        /// </summary>
        private bool _estActifCtrlSsAnomalie
        {
            get
            {
                // Uses the same fallback as the period: the current filter is read until a filter
                // has been applied, and a null value there counts as false.
                if (DernierFiltreApplique == null)
                {
                    return Filtres.ControlesSansAnomalie.GetValueOrDefault();
                }

                return DernierFiltreApplique.ControlesSansAnomalie;
            }
        }

        /// <summary>
        /// Droit d'appliquer le filtre
        /// </summary>
        public RightType DroitAppliquerFiltre
        {
            get { return GetValue(DroitAppliquerFiltreProperty); }
            set { SetValue(DroitAppliquerFiltreProperty, value); }
        }

        /// <summary>
        /// Libellé de l'en-tête de l'expander des critères
        /// </summary>
        [DependOn("Filtres.PeriodeId")]
        [DependOn("EstFiltreDeploye")]
        public string LibelleHeaderExpander
        {
            get
            {
                // When the filter is collapsed, the header shows the end date of the selected
                // period, with situation or fiscal-year wording. The period is reloaded each time
                // the getter runs. The header is empty if no period is selected or loading fails.
                // The DependOn attributes name the two properties this value is built from.
                if (!EstFiltreDeploye)
                {
                    if (!GuidHelper.IsNullOrEmpty(Filtres.PeriodeId))
                    {
                        BusinessResult<Periode> resultPeriode = PeriodeDataProvider.ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, Filtres.PeriodeId);
                        if (CheckBusinessResult(resultPeriode) && resultPeriode.Value != null)
                        {
                            if (resultPeriode.Value.EstSituation)
                            {
                                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.LibelleHeaderExpanderSituation", resultPeriode.Value.DtFin.ToShortDateString());
                            }

                            return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.LibelleHeaderExpanderExercice", resultPeriode.Value.DtFin.ToShortDateString());
                        }
                    }
                }
                else
                {
                    return ObtenirResource("CritereConsultation");
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Libellé de la période
        /// </summary>
        public string LibellePeriode
        {
            get { return GetValue(LibellePeriodeProperty); }
            set { SetValue(LibellePeriodeProperty, value); }
        }

        /// <summary>
        /// Initialisation du lookup des périodes.
        /// </summary>
        /// <param name="sender">Objet qui a renvoyé l'événement</param>
        /// <param name="e">Argument de l'événement</param>
        private void ConsultationDossierControleModule_Initialize(object sender, InitializeLookupModuleEventArgs<FiltrePeriodeLookupUI> e)
        {
            // The period lookup is limited to the current dossier and offers both periods and
            // situations.
            e.Params.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            e.Params.EstPeriode = true;
            e.Params.EstSituation = true;
        }

        /// <summary>
        /// Valide et sauvegarde le module.
        /// </summary>
        /// <returns>Vrai si la sauvegarde a réussi</returns>
        public bool ValiderEtSauvegarder()
        {
            // Returns the result of the default save.
            return Manager.SaveExecutedDefault(this);
        }

        /// <summary>
        /// Indique si la réinitialisation du cycle courant est demandée.
        /// </summary>
        public bool estReinitialisationCycleCourantIdDemande { get; set; }

        /// <summary>
        /// Méthode appelée lorsque la propriété PeriodeId va commencer à être modifiée.
        /// </summary>
        /// <param name="sender">Objet qui a renvoyé l'événement</param>
        /// <param name="e">Argument de l'événement</param>
        private void PeriodeIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresDossierControle, CriteresDossierControleView, Guid> e)
        {
            // Changes made during the post-load step skip both checks. Otherwise an unchanged
            // value is cancelled. Rights are still evaluated for the proposed period, and the
            // result is stored in estModifFiltreAuthorise, which the Changed handler reads
            // afterwards.
            if (!estModifFiltreAuLoadExecuted)
            {
                if (GuidHelper.IsEqual(e.ProposedValue, e.CurrentValue))
                {
                    e.Handled = true;
                    e.CancelValue = true;
                }

                estModifFiltreAuthorise = EvaluerDroitAppliquerFiltre(e.ProposedValue, null);
                if (!estModifFiltreAuthorise)
                {
                    e.Handled = true;
                    e.CancelValue = true;
                }
            }
        }

        /// <summary>
        /// Méthode appelée lorsque la propriété PeriodeId a été modifiée.
        /// </summary>
        /// <param name="sender">Objet qui a renvoyé l'événement</param>
        /// <param name="e">Argument de l'événement</param>
        private void PeriodeIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresDossierControle, CriteresDossierControleView, Guid> e)
        {
            if (!estModifFiltreAuLoadExecuted)
            {
                // Every user-driven period change requests that the current cycle be
                // reinitialised, whether or not the change was authorised.
                estReinitialisationCycleCourantIdDemande = true;
                if (estModifFiltreAuthorise)
                {
                    AfficherNotificationFiltreEnModification();
                }
            }

            // Reloads the new period and then its fiscal year. The consultation range runs from
            // the start of the fiscal year to the end of the selected period. For a situation
            // partway through a year, this gives year start to situation end rather than the full
            // year.
            BusinessResult<Periode> resultPeriode = PeriodeDataProvider.ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, e.CurrentValue);
            if (CheckBusinessResult(resultPeriode) && resultPeriode.Value != null)
            {
                BusinessResult<Exercice> resultExercice = ExerciceDataProvider.ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, resultPeriode.Value.ExerciceId);
                // The merge lets the second check cover the errors of both loads.
                resultPeriode.Merge(resultExercice);
                if (CheckBusinessResult(resultPeriode) && resultExercice.Value != null)
                {
                    Filtres.DtDebutConsultation = resultExercice.Value.DtDeb;
                    Filtres.DtFinConsultation = resultPeriode.Value.DtFin;

                    // Only the working period of type Consultation is replaced. If the view has
                    // none, or the service returns no working periods, the list is left as it was.
                    PeriodeTravail periodeTravailCourante = e.EntityView.ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.Consultation);
                    if (periodeTravailCourante != null)
                    {
                        BusinessResult<List<PeriodeTravail>> resultListePeriodeTravail = InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).ChargerListePeriodeTravail(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId);
                        if (CheckBusinessResult(resultListePeriodeTravail) && !resultListePeriodeTravail.Value.IsNullOrEmpty())
                        {
                            PeriodeTravail nouvellePeriodeTravail = ObtenirPeriodeTravailP(resultPeriode.Value, resultExercice.Value, resultListePeriodeTravail.Value);
                            if (nouvellePeriodeTravail != null)
                            {
                                e.EntityView.ListePeriodeTravail.Replace(periodeTravailCourante, nouvellePeriodeTravail);
                            }
                        }
                    }
                }
            }

            // The period label is recomputed even when the loads above failed.
            LibellePeriode = ValoriserInfoPeriode();

            if (estModifFiltreAuthorise && !estModifFiltreAuLoadExecuted)
            {
                AfficherNotificationFiltreEnModification();
            }
        }

        /// <summary>
        /// Donne la période de travail correspondant à la période sélectionnée.
        /// </summary>
        /// <param name="periode">La période sélectionnée</param>
        /// <param name="exercice">L'exercice de la période</param>
        /// <param name="listePeriodeTravail">La liste des périodes de travail</param>
        /// <returns>La période de travail trouvée</returns>
        private PeriodeTravail ObtenirPeriodeTravailP(Periode periode, Exercice exercice, List<PeriodeTravail> listePeriodeTravail)
        {
            PeriodeTravail periodeTravail = null;

            // A fiscal-year period is converted into a consultation working period for the current
            // domain. A situation is matched by period id in the loaded list instead. If no match
            // is found, the result is null and the caller keeps the existing working period.
            if (!periode.EstSituation)
            {
                periodeTravail = PeriodeTravailRules.ExerciceVersPeriodeTravail(UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine, exercice, TypePeriodeTravail.Consultation);
            }
            else
            {
                periodeTravail = listePeriodeTravail.Find(p => GuidHelper.IsEqual(p.PeriodeId, periode.Id));
            }

            return periodeTravail;
        }

        #endregion

        #region Gestion du changement de Cycle

        /// <summary>
        /// Méthode pour changer de cycle par l'intermédiaire de l'IFournisseurModificationCycle
        /// </summary>
        /// <param name="cycleId">Nouveau cycle</param>
        public void ChangerCycle(Guid? cycleId)
        {
            //On actualise la liste si le bandeau est visible
            if (BandeauInformationDisplayMode == DataInformationBlockDisplayMode.Information)
            {
                // Runs before the cycle is changed, so the list is brought up to date while the
                // banner is in information mode.
                AppliquerFiltre();
            }

            // This assignment passes through the CycleCourantId Changing handler, which cancels a
            // null or empty cycle in single-cycle mode. It also passes through the Changed
            // handler, which may broadcast the change.
            CycleCourantId = cycleId;

            if (_paramTracageChangementCycle != null
                && CurrentItems != null
                && CurrentItems.CurrentItem != null)
            {
                // Recorded before the filter is reapplied, so the trace keeps the label of the
                // item that is current at this point as the departure cycle.
                _paramTracageChangementCycle.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.CycleDepart"), CurrentItems.CurrentItem.CodeLibelle);
            }

            // The functional id must be resolved before the filter command runs.
            // MonitorerChangementCycle comes last so it reads the item that is current after the
            // refresh.
            ValoriserIdentifiantCycle();
            AppliquerFiltreCommand.Execute(this);
            MonitorerChangementCycle();
        }

        /// <summary>
        /// Méthode permettant de valoriser l'identifiant focntionnel du cycle courant.
        /// </summary>
        private void ValoriserIdentifiantCycle()
        {
            // A null Filtres is handled like single-cycle mode.
            if (this.Filtres != null && this.Filtres.TousCycles.GetValueOrDefault())
            {
                ValoriserIdentifiantCycleFiltreTousCycles();
            }
            else
            {
                ValoriserIdentifiantCycleFiltreHorsTousCycles();
            }
        }

        /// <summary>
        /// Méthode permettant de valoriser l'identifiant focntionnel du cycle courant en mode "Tous les cycles".
        /// </summary>
        private void ValoriserIdentifiantCycleFiltreTousCycles()
        {
            // In "all cycles" mode, the functional id is taken from the loaded row whose technical
            // id equals the current cycle. If no row matches, the previous functional id is kept.
            var ligneBranchePeriodiciteProgTrv = CurrentItems.FirstOrDefault(p => GuidHelper.IsEqual(p.IdTechnique, CycleCourantId));
            if (ligneBranchePeriodiciteProgTrv != null)
            {
                IdFonctionnelCycleCourant = ligneBranchePeriodiciteProgTrv.IdFonctionnel;
            }
        }

        /// <summary>
        /// Méthode permettant de valoriser l'identifiant focntionnel du cycle courant en mode "Hors tous les cycles".
        /// </summary>
        private void ValoriserIdentifiantCycleFiltreHorsTousCycles()
        {
            if (!CycleCourantId.IsNullOrEmpty())
            {
                // The service returns the functional id of the cycle branch in the last applied
                // period. If the period was modified, the branch with the same functional id is
                // loaded for the current filter period, and CycleCourantId moves to its technical
                // id. The same cycle thus stays selected across periods.
                BusinessResult<Guid?> resultIdFonctionnel = ServiceProviderHelper<IRevisionService>.Instance.DonnerIdFonctionnelBranchePerioConsultation(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, _dernierPeriodeIdApplique, CycleCourantId.Value);
                if (CheckBusinessResult(resultIdFonctionnel) && !resultIdFonctionnel.Value.IsNullOrEmpty())
                {
                    IdFonctionnelCycleCourant = resultIdFonctionnel.Value;

                    if (estPeriodeModifiee)
                    {
                        BusinessResult<ProgTrvPerioBranche> resultProgTrvPerioBranche = ServiceProviderHelper<IRevisionService>.Instance.ChargerProgTrvPerioBrancheDepuisIdFonctionnel(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, Filtres.PeriodeId, resultIdFonctionnel.Value.Value, false);
                        if (CheckBusinessResult(resultProgTrvPerioBranche) && resultProgTrvPerioBranche != null && resultProgTrvPerioBranche.Value != null)
                        {
                            CycleCourantId = resultProgTrvPerioBranche.Value.Id;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant de monitorer le changement de cycle.
        /// </summary>
        private void MonitorerChangementCycle()
        {
            // The arrival cycle and the associated work program code are recorded only when the
            // trace parameters, the current item and the work program are all present.
            if (_paramTracageChangementCycle != null
                && CurrentItems != null
                && CurrentItems.CurrentItem != null
                && ProgTrvPerioCourant != null)
            {
                _paramTracageChangementCycle.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.CycleArrivee"), CurrentItems.CurrentItem.CodeLibelle);
                _paramTracageChangementCycle.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.ProgTravailAssocie"), ProgTrvPerioCourant.ProgTrvCode);
            }
        }

        /// <summary>
        /// Méthode permettant d'échanger des informations de monitoring avec l'autre module.
        /// </summary>
        /// <param name="chronoDureeChangementCycle">Le chrono de durée du changement de cycle</param>
        public void EchangerInfoMonitoring(Stopwatch chronoDureeChangementCycle)
        {
            // The stopwatch is stored as given. The trace parameters are created once and then
            // reused, and both are attached to the cycle-change messages this module sends.
            _chronoDureeChangementCycle = chronoDureeChangementCycle;

            if (_paramTracageChangementCycle == null)
            {
                _paramTracageChangementCycle = new TraceEventParameters();
            }
        }

        #endregion
    }
}
