/*
 * Edits the application's SMS settings: the chosen provider and, through a detail module, that
 * provider's own parameters. On initialisation it reads the stored settings and sets the provider.
 * Once the UI has loaded, it gives the stored properties to the detail module. Saving first saves
 * the detail module, then sends one settings record to the service, or null when no provider is
 * chosen. It then resets SmsProviderFactory so the next use rereads the settings. Cancel and
 * validation are forwarded to the detail module, and a command opens the chosen provider's web
 * site.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Lanlavik.CFGIP.General.Sms.Provider;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using SaisieParametrageSmsView = Lanlavik.CFGIP.General.Sms.SaisieParametrageSms.ParametrageSmsView;
using Lanlavik.Windows.Input;
using System.Diagnostics;

namespace Lanlavik.CFGIP.General.Sms
{
    #region SaisieParametrageSmsModule

    /// <summary>
    /// Module de saisie des paramètres d'envoi de SMS.
    /// </summary>
    public class SaisieParametrageSmsModule : UIItemModule<ParametrageSms, SaisieParametrageSmsView>, ISaisieParametragesSmsModule
    {
        #region Constructors

        public SaisieParametrageSmsModule()
        {
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;
            this.Manager.PreviewCommandExecuted += this.Manager_PreviewCommandExecuted;
            SaisieParametrageSmsView.ParametrageSmsViewInstance.Validating += this.ParametrageSmsViewInstance_Validating;
            SaisieParametrageSmsView.FournisseurProperty.Changed += this.FournisseurProperty_Changed;
        }

        private void FournisseurProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ParametrageSms, SaisieParametrageSmsView, FournisseurSms> e)
        {
            // Choosing Aucun drops the detail module, so save, validation and cancel no longer
            // involve it.
            if (e.CurrentValue == FournisseurSms.Aucun)
            {
                ModuleEnfant = null;
            }
        }

        #endregion

        #region EntityEvents

        private void ParametrageSmsViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParametrageSms, SaisieParametrageSmsView> e)
        {
            if (this.ModuleEnfant != null)
            {
                // The detail module's errors are merged into the main entity's validation so they
                // are reported together.
                e.BusinessResult.Merge(this.ModuleEnfant.Validate());
            }
        }

        #endregion

        #region ManagerEvents

        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            //Cancel
            if (e.Command == UIModuleManager.CancelCommand)
            {
                if (this.ModuleEnfant != null)
                { 
                    // On Cancel, the detail module also discards its own edits.
                    ModuleEnfant.Annule();
                }
            }
        }
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Short-circuits: with no detail module the save goes ahead; otherwise it goes ahead
            // only if the detail module saved successfully.
            if (this.ModuleEnfant == null || this.ModuleEnfant.Enregistre())
            {
                //Save fournisseur parameters
                ParametersIP fournisseurIP = null;

                // With Aucun, fournisseurIP stays null and null is what the service receives.
                if (this.CurrentEntity.Fournisseur != FournisseurSms.Aucun)
                {
                    fournisseurIP = new ParametersIP
                    {
                        ConceptProperty = "SMS",
                        ConceptValue = EnumHelper.GetDataValue<FournisseurSms>(this.CurrentEntity.Fournisseur),
                    };

                    if (this.ModuleEnfant != null)
                    {
                        foreach (var parameter in this.ModuleEnfant.Parametres)
                        {
                            // For AllMySms this copies the NomUtilisateur and CleApi entries.
                            fournisseurIP.Properties.Add(parameter.Key, parameter.Value);
                        }
                    }
                }

                // The cached provider is reset and the message shown only when the service call
                // succeeds.
                if (this.CheckBusinessResult(ServiceProviderHelper<IParametrageSmsService>.Instance.EnregistreParametresSms(fournisseurIP)))
                {
                    //Reset singleton to force reading parameters
                    SmsProviderFactory.Reset();

                    DialogBox.ShowInformation("CFGIP.General.Sms.SaisieParametrageSmsForm.InfoSuiteSauvegarde");
                }
            }
        }

        public override void OnInitialized()
        {
            base.OnInitialized();

            //Read fournisseur parameters
            var brLireFournisseur = ServiceProviderHelper<IParametrageSmsService>.Instance.LireParametresSms();
            if (this.CheckBusinessResult(brLireFournisseur))
            {
                // No stored settings map to Aucun.
                this.CurrentEntity = new ParametrageSms
                {
                    Fournisseur = brLireFournisseur.Value == null ? FournisseurSms.Aucun : EnumHelper.GetValueOfEnum<FournisseurSms>(brLireFournisseur.Value.ConceptValue)
                };

                // Runs at Loaded priority, after the detail form has had the chance to register
                // itself as ModuleEnfant.
                Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
                {
                    if (this.ModuleEnfant != null)
                    {
                        this.ModuleEnfant.Parametres = brLireFournisseur.Value.Properties;
                    }
                }), System.Windows.Threading.DispatcherPriority.Loaded);
            }
        }
        #endregion

        #region OuvrirSiteWebCommand

        public static readonly ViewCommandProperty<SaisieParametrageSmsModule> OuvrirSiteWebCommandProperty =
            new ViewCommandProperty<SaisieParametrageSmsModule>(
                "OuvrirSiteWebCommand",
                OuvrirSiteWebCommandProperty_Executed, OuvrirSiteWebCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// Enabled only when GetSiteWeb knows a site for the chosen provider; Aucun gives null, so
        /// the command stays disabled.
        /// </summary>
        private static void OuvrirSiteWebCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametrageSmsModule> e)
        {
            string site = SmsProviderFactory.GetSiteWeb(e.EntityView.CurrentItem.Fournisseur);

            e.CanExecute = !string.IsNullOrEmpty(site);
        }

        private static void OuvrirSiteWebCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<SaisieParametrageSmsModule> e)
        {
            string site = SmsProviderFactory.GetSiteWeb(e.EntityView.CurrentItem.Fournisseur);

            if (!string.IsNullOrEmpty(site))
            {
                Process.Start(site);
            }
        }

        /// <summary>
        /// Ties the command's state to CurrentItem.Fournisseur, since its CanExecute trigger is
        /// explicit.
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItem.Fournisseur")]
        public ViewCommand OuvrirSiteWebCommand
        {
            get { return GetValue(OuvrirSiteWebCommandProperty); }
        }
        #endregion

        public void MiseEnEdition()
        {
            this.CurrentItem.BeginEdit();
            // Writing a fresh Guid to this view-only property marks the item as changed, so an
            // edit made in the detail module counts as an edit here.
            this.CurrentItem.ProprietePourEdition = Guid.NewGuid();
        }

        /// <summary>
        /// Set by the detail form when it is built; null when no detail module is active.
        /// </summary>
        public ISaisieParametragesSmsDetailModule ModuleEnfant { get; set; }
    }
    #endregion
}
