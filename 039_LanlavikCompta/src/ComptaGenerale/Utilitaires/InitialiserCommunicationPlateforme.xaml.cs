/*
 * A dialog form that, once the user confirms with OK, asks the platform exchange service to
 * initialise communication, after checking that this workstation's settings allow it. The
 * preference synthesis is loaded first for the local machine name. It is then checked by
 * PlateformeIntermediationRules against the application's operating mode. The service is called
 * only if both steps succeed. Each failure ends the flow with its own message: violations from the
 * preference service, a fixed error if the rule refuses, or violations from the initialisation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// Interaction logic for InitialiserCommunicationPlateforme.xaml
    /// </summary>
    public partial class InitialiserCommunicationPlateforme : UIForm
    {
        public InitialiserCommunicationPlateforme()
        {
            InitializeComponent();

            // Because the handler is hooked here, the checks and the service call run only through
            // the dialog's buttons.
            DialogButtonClick += new DialogHostButtonClickEventHandler(InitialiserCommunicationPlateforme_DialogButtonClick);
        }

        /// <summary>
        /// Only the validation button (OK) does anything; every other dialog button is ignored
        /// here.
        /// </summary>
        void InitialiserCommunicationPlateforme_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            //validation
            if (e.Action == DialogHostFlags.OK)
            {
                // Preferences are keyed by the local machine name, so the outcome depends on which
                // workstation opens the dialog.
                var resultatValeur = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);

                if (resultatValeur.IsSuccess)
                {
                    // When the rule refuses, the exchange service is never contacted and only the
                    // error message is shown.
                    if (PlateformeIntermediationRules.EstCreationAutorise(ApplicationHelper.ModeFonctionnement, resultatValeur.Value))
                    {
                        var resultat = ServiceProviderHelper<IEchangesPlateformeService>.Instance.InitialiserCommunication();

                        if (resultat.IsSuccess)
                        {
                            DialogBox.ShowMessage(
                                "ComptaGenerale.Utilitaires.InitialiserCommunicationPlateformeForm.MessageTraitementTerminee", MessageBoxButton.OK);
                        }
                        else
                        {
                            // Violations are shown instead of being thrown, so the dialog stays
                            // open after a failed initialisation.
                            UIBusinessResultHelper.ShowViolations(resultat, false);
                        }
                    }
                    else
                    {
                        DialogBox.Error("ComptaGenerale.Utilitaires.InitialiserCommunicationPlateformeForm.ErreurFonctionnaliteInnaccessiblePrest");
                    }
                }
                else
                {
                    // A failed preference load stops here, before any rule check or service call.
                    UIBusinessResultHelper.ShowViolations(resultatValeur, false);
                }
            }
        }
    }
}
