using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.SaisieRecupInfosSiren;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.CFGIP.General.Parametres.Tiers {

    /// <summary>
    /// Represents the module of the entity <see cref="RecupInfosSiren"/>.
    /// </summary>
    public class SaisieRecupInfosSirenModule : UIItemModule<RecupInfosSiren, RecupInfosSirenView> {
        #region AfficheInformationCommand

        /// <summary>
        /// Defines the <see cref="SaisieRecupInfosSirenModule.AfficheInformationCommand"/> property.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieRecupInfosSirenModule> AfficheInformationCommandProperty =
           new ViewCommandProperty<SaisieRecupInfosSirenModule>("AfficheInformationCommand", AfficheInformationCommandExecuted);

        /// <summary>
        /// Exposes the <see cref="SaisieRecupInfosSirenModule.AfficheInformationCommand"/> instance.
        /// </summary>
        public ViewCommand AfficheInformationCommand {
            get { return GetValue(AfficheInformationCommandProperty); }
        }

        /// <summary>
        /// Shows a fixed help message. It does not depend on the entered value.
        /// </summary>
        private static void AfficheInformationCommandExecuted(object sender, ViewCommandExecutedEventArgs<SaisieRecupInfosSirenModule> e) {
            DialogBox.ShowInformation("CFGIP.General.Parametres.Tiers.SaisieRecupInfosSirenForm.InfobulleAide");
        }
        #endregion

        #region Module Part

        /// <summary>
        /// Called when the module is initialized and ready to be loaded.
        /// </summary>
        public override void OnInitialized() {
            base.OnInitialized();

            // A fresh empty entity gives the SIREN lookup something to bind to every time the
            // dialog opens.
            CurrentEntity = new RecupInfosSiren();
        }

        #endregion Module Part
    }

}
