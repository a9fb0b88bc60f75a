/*
 * Editing module for the CTI settings. On initialization it loads the stored supplier and protocol
 * into a new ParametrageCTI that the user edits. When the manager saves, it writes that entity
 * back through ICTIService and, if the save is accepted, clears the provider factory's cache.
 */
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Rights;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Lookup;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;


namespace Lanlavik.CFGIP.General.CTI
{
    public class SaisieParametrageCTIModule : UIItemModule<ParametrageCTI, SaisieParametrageCTI.ParametrageCTIView>
    {

        public SaisieParametrageCTIModule()
        {
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (CheckBusinessResult(ServiceProviderHelper<ICTIService>.Instance.EnregistreParametresCti(CurrentItem.Entity)))
            {
                // Clearing the cache makes the next GetCTIProvider or UseCTI read the saved
                // settings, instead of keeping the provider built from the old ones.
                Lanlavik.CFGIP.General.CTI.Provider.CTIProviderFactory.Reset();
                DialogBox.ShowInformation("CFGIP.General.CTI.SaisieParametrageCTIForm.InfoSuiteSauvegarde");
            }
        }


        #region Surcharge de CallBack
        public override void OnInitialized()
        {
            base.OnInitialized();

            var businessResult = ServiceProviderHelper<ICTIService>.Instance.LireParametresCti();
            // When the read is not accepted, CurrentEntity is left unchanged.
            if (CheckBusinessResult(businessResult))
            {
                this.CurrentEntity = new ParametrageCTI
                {
                    Fournisseur = businessResult.Value.Fournisseur,
                    Protocole = businessResult.Value.Protocole
                };
            }
        }
        #endregion

    }
}
