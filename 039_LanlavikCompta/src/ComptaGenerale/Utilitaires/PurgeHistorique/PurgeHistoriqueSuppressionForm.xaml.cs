/*
 * Hosts the purge dialog over its module and keeps the window open when a confirmed purge does not
 * go through. The OK button runs the module's purge and stores its boolean result in a flag. The
 * Closing handler then cancels the close whenever that flag is false, so a failed validation or a
 * declined confirmation leaves the user on the form.
 */
using System.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique
{

    public partial class PurgeHistoriqueSuppressionForm
    {
        /// <summary>
        /// Starts true so that closing the window without ever pressing OK is not blocked.
        /// </summary>
        private bool _peutFermerFenetreSaisie = true;

        /// <summary>
        /// Initializes the module
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<PurgeHistoriqueSuppressionModule>();
        }

        /// <summary>
        /// Returns the module
        /// </summary>
        public PurgeHistoriqueSuppressionModule Module
        {
            get
            {
                return (PurgeHistoriqueSuppressionModule)InternalModule;
            }
        }

        /// <summary>
        /// Initializes a new instance of the PurgeHistoriqueSuppressionForm class
        /// </summary>
        public PurgeHistoriqueSuppressionForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
            this.DialogButtonClick += this.PurgeHistoriqueSuppressionForm_DialogButtonClick;
            this.Closing += this.PurgeHistoriqueSuppressionForm_Closing;
        }

        private void PurgeHistoriqueSuppressionForm_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = !this._peutFermerFenetreSaisie;
        }

        private void PurgeHistoriqueSuppressionForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.OK)
            {
                _peutFermerFenetreSaisie = this.Module.PurgerHistoriqueSuppression();
            }
            else
            {
                // Any other button resets the flag, so an earlier failed OK cannot stop Cancel
                // from closing the window.
                _peutFermerFenetreSaisie = true;
            }
        }
    }
}
