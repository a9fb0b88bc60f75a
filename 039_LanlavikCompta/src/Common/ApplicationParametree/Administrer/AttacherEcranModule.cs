/*
 * Runs a dialog that lets the user attach screens to the characteristics of a branch, where each
 * characteristic carries an application start date. Initialiser loads the branch through the
 * administration service and makes current the first characteristic starting on or after the date
 * in use. The lookup initialization handlers give the screen picker and the period picker the
 * allowed perimeters, return callbacks and existing dates. When the manager's SaveExecuted event
 * fires, Enregistrer sends the modified characteristics to the service, reports the outcome
 * through the context's ActionRetour and, on success, sends a configuration-change notification.
 * The lookup events are static, so only one instance holds those subscriptions at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class AttacherEcranModule : UIItemModule<ParamBranche, ParamBrancheView>
    {
        #region  Attributs

        /// <summary>
        /// Parameters received by Initialiser; OuvrirFenetreDateAppli and Enregistrer read ArbreId
        /// and ActionRetour from it, so Initialiser must run before either of them.
        /// </summary>
        private ParamAttacherEcranForm _contexteUtilisation;
        /// <summary>
        /// When true, Initialiser discards the incoming parameters and uses a new empty
        /// ParamAttacherEcranForm instead.
        /// </summary>
        private bool _testUiFormProxy;
        private NotificationManager _notificationManager;
        /// <summary>
        /// Static: remembers which instance is subscribed to the static lookup events, so the next
        /// constructor can detach it first.
        /// </summary>
        private static AttacherEcranModule _moduleAbonne;

        #endregion

        #region Constructeurs

        public AttacherEcranModule()
        {
            // Hooks the manager's save event so that a save ends in Enregistrer.
            Manager.SaveExecuted += this.Manager_SaveExecuted;
            // Only the most recently created module stays subscribed to the static lookup events.
            if (_moduleAbonne != null)
            {
                _moduleAbonne.DesabonnerLookups();
            }
            ParamEcranLookupModule.LookupEvents[ParamCaracteristiqueBrancheView.EcranIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamLookupParamEcran>>(ParamEcranLookupModule_Initialize);
            UIPeriodeApplicationLookupModule.LookupEvents[ParamCaracteristiqueBrancheView.DateDebutApplicationProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamUIPeriodeApplication>>(PeriodeLookupModule_Initialize);
            _moduleAbonne = this;
        }

        private void DesabonnerLookups()
        {
            // Removal works with new delegate objects because delegates compare equal on target
            // and method, so these match the handlers this same instance added in the constructor.
            ParamEcranLookupModule.LookupEvents[ParamCaracteristiqueBrancheView.EcranIdProperty].Initialize -= new EventHandler<InitializeLookupModuleEventArgs<ParamLookupParamEcran>>(ParamEcranLookupModule_Initialize);
            UIPeriodeApplicationLookupModule.LookupEvents[ParamCaracteristiqueBrancheView.DateDebutApplicationProperty].Initialize -= new EventHandler<InitializeLookupModuleEventArgs<ParamUIPeriodeApplication>>(PeriodeLookupModule_Initialize);
        }

        #endregion

        #region Propriétés

        public bool DroitAffichageInfoDOM
        {
            get
            {
                // True only when the active perimeter's type is not a standard one according to
                // VuePerimetresRules.
                return !VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre);
            }
        }

        public bool TestUiFormProxy { get { return _testUiFormProxy; } set { _testUiFormProxy = value; } }

        #endregion

        #region Commandes

        [DependOn("CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId")]
        public ViewCommand VisualiserEcranCommand { get { return GetValue(VisualiserEcranCommandProperty); } }
        public static readonly ViewCommandProperty<AttacherEcranModule> VisualiserEcranCommandProperty = new ViewCommandProperty<AttacherEcranModule>("VisualiserEcranCommand",
    VisualiserEcranCommandProperty_Execute,
   VisualiserEcranCommandProperty_CanExecute
            );
        private static void VisualiserEcranCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<AttacherEcranModule> e)
        {
            // Each link of the chain is checked in turn: no branch, no characteristic list, no
            // current characteristic, or a null or empty screen id disables the command.
            e.CanExecute = e.EntityView.CurrentItem != null && e.EntityView.CurrentItem.ListeParamCaracteristiqueBranche != null && e.EntityView.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null && !GuidHelper.IsNullOrEmpty(e.EntityView.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId);
        }
        private static void VisualiserEcranCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AttacherEcranModule> e)
        {
            // The screen id comes from the command parameter, not from the current item; a
            // parameter that is not a Guid yields null and nothing is shown.
            Guid? ecranId = e.Parameter as Guid?;
            if (!GuidHelper.IsNullOrEmpty(ecranId))
            {
                e.EntityView.CheckBusinessResult(ParamEcranHelper.VisualiserEcran(ecranId.Value, null, e.EntityView));
            }
        }

        public ViewCommand ValiderCommand { get { return GetValue(ValiderCommandProperty); } }
        public static readonly ViewCommandProperty<AttacherEcranModule> ValiderCommandProperty = new ViewCommandProperty<AttacherEcranModule>("ValiderCommand",
            ValiderCommandProperty_Execute);
        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AttacherEcranModule> e)
        {
            // The dialog closes with OK only if the default save reports success; otherwise it
            // stays open so the user can correct the data.
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        }

        public ViewCommand AnnulerCommand { get { return GetValue(AnnulerCommandProperty); } }
        public static readonly ViewCommandProperty<AttacherEcranModule> AnnulerCommandProperty = new ViewCommandProperty<AttacherEcranModule>("AnnulerCommand",
            AnnulerCommandProperty_Execute);
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AttacherEcranModule> e)
        {
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            Enregistrer();
        }

        private void ParamEcranLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamEcran> e)
        {
            // Restricts the screen lookup to the allowed perimeters, and routes both a pick in the
            // lookup and a pick from the add button's admin dialog through SelectionnerEcran.
            e.Params.ListePerimetreAutorise = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise;
            e.Params.ActionRetour = new Action<Guid?>(SelectionnerEcran);
            e.Params.CommandeBoutonAjouter = OuvrirAdministrationEcran;
        }
        private void OuvrirAdministrationEcran()
        {
            // Stays null when there is no current characteristic, so the admin dialog opens with
            // nothing preselected.
            Guid? ecranId = null;

            if (CurrentItem != null && CurrentItem.ListeParamCaracteristiqueBranche != null && CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null)
            {
                ecranId = CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId;
            }

            UIFormProxy<AdministrerListeEcranFormProxy>.Instance.ShowDialog(new ParamAdministrerListeEcranForm() { MethodeRetour = new Action<Guid?>(SelectionnerEcran), EcranIdSelectionne = ecranId }, DialogHostButton.None);
        }
        private void SelectionnerEcran(Guid? ecranId)
        {
            // A new, different id puts the characteristic into edit state before it is assigned; a
            // null or unchanged id instead re-raises the EcranId property so bound views refresh.
            if (ecranId.HasValue && !GuidHelper.IsEqual(CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId, ecranId))
            {
                CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.CheckEditState();
                CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId = ecranId;
            }
            else
            {
                ParamCaracteristiqueBrancheView.EcranIdProperty.RaiseProperty(CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem);
            }
        }
        private void PeriodeLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamUIPeriodeApplication> e)
        {
            // These defaults, an empty list and Neant, stay in place when there is no current
            // branch, no updating entity or no characteristics.
            IEnumerable<IDateApplication> listDateApplication = new List<IDateApplication>();
            ParamBranche paramBranche = null;
            EnumTypeDateApplication typeDate = EnumTypeDateApplication.Neant;

            if (CurrentItem != null)
            {
                paramBranche = CurrentItem.UpdatingEntity;
                if (paramBranche != null && paramBranche.ListeParamCaracteristiqueBranche.Count > 0)
                {
                    typeDate = paramBranche.TypeDateApplication;
                    // A lazy projection over the characteristics; an element that does not
                    // implement IDateApplication becomes a null entry through the as cast.
                    listDateApplication = paramBranche.ListeParamCaracteristiqueBranche.Select(p => p as IDateApplication);
                }
            }

            // Neant is replaced by SansDateFin, so the period lookup never receives Neant.
            if (typeDate == EnumTypeDateApplication.Neant)
            {
                e.Params.TypeDateApplication = EnumTypeDateApplication.SansDateFin;
            }
            else
            {
                e.Params.TypeDateApplication = typeDate;
            }

            e.Params.ListeDateApplication = listDateApplication;
            // The lookup's action opens the period administration dialog for the current branch.
            e.Params.MehtodeExecutee = OuvrirFenetreDateAppli;
        }
        #endregion
        #region Méthode(s)

        public void Initialiser(ParamAttacherEcranForm parametres)
        {
            if (TestUiFormProxy)
            {
                parametres = new ParamAttacherEcranForm();
            }
            _contexteUtilisation = parametres;

            // Loads the branch by tree and branch ids, limited to the allowed perimeters and using
            // the active perimeter.
            var result = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirParamBranche(parametres.ArbreId, parametres.BrancheId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, true, true, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

            if (CheckBusinessResult(result))
            {
                CurrentEntity = result.Value;

                //Le current item doit etre mis sur l'élement dont la date est >= date début d'application en cours
                if (CurrentItem != null)
                {
                    // Comparison ignores time of day: with characteristics starting on days 10 and
                    // 20 and a date in use of day 15, the one starting on day 20 becomes current.
                    CurrentItem.ListeParamCaracteristiqueBranche.MoveCurrentToFirst(c => DateHelper.IsGreaterThanOrEqualTo(c.DateDebutApplication, parametres.DateDebutApplicationEnCours, DateComparisonType.DateOnly));
                }
            }
        }
        private void OuvrirFenetreDateAppli()
        {
            // Opens in edit mode with the branch's UpdatingEntity, the same object the period
            // lookup reads its dates from.
            ParamAdministrerPeriodeBrancheForm fmrPeriode = new ParamAdministrerPeriodeBrancheForm
            {
                EstModeConsultation = false,
                BrancheId = CurrentItem.Id,
                ArbreId = _contexteUtilisation.ArbreId,
                ParamBranche = CurrentItem.UpdatingEntity
            };
            UIFormProxy<AdministrerPeriodeFormProxy>.Instance.ShowDialog(fmrPeriode, DialogHostButton.None);
        }
        /// <summary>
        /// Sends only the characteristics that the list property reports as modified, together with
        /// the branch's creation perimeter and the active perimeter.
        /// </summary>
        private void Enregistrer()
        {
            //Mise à jour des données
            var result = ServiceProviderHelper<IArbreAdministrationService>.Instance.ModifierCaracteristiqueBranche(ParamBrancheView.ListeParamCaracteristiqueBrancheProperty.GetModifiedItems(
                this.CurrentItem.ListeParamCaracteristiqueBranche),
                CurrentItem.PerimetreIdCreation,
                ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);

            bool isOk = CheckBusinessResult(result);

            // The caller is told the outcome before any notification goes out, on failure as well
            // as on success.
            this._contexteUtilisation.ActionRetour.Invoke(isOk);

            if (isOk)
            {
                // The parameter-change message is queued and then sent right away, and only after
                // a successful save.
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                NotificationManager.EnvoyerMessages();
            }

        }

        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first access and reused by every later call.
                if (_notificationManager == null)
                    _notificationManager = new NotificationManager();

                return _notificationManager;
            }
        }

        #endregion
    }
}
