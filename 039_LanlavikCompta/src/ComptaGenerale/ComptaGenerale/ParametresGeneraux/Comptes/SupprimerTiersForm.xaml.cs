/*
 * Modal dialog that asks whether a third party should be deleted or dissociated; OuvrirModale
 * shows it and returns the mode chosen on the module's entity.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SupprimerTiers;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.Common;
    using Lanlavik.Progiciel.Windows;

    /// <summary>
    /// Logique d'interaction pour SupprimerTiersForm.xaml
    /// </summary>
    public partial class SupprimerTiersForm : UIForm
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SupprimerTiersForm()
        {
            InitializeComponent();
            this.InitializeModule();
        }
        #endregion

        #region Méthodes

        private void InitializeModule()
        {
            // The module calls Manager.Add when it is initialized, which creates the current
            // entity that OuvrirModale reads ModeSuppression from after OK.
            InternalModule = UIModuleFactory.CreateModule<SupprimerTiersModule>();
        }

        #endregion

        /// <summary>
        /// Module
        /// </summary>
        public new SupprimerTiersModule Module
        {
            get { return (SupprimerTiersModule)base.InternalModule; }
        }

        /// <summary>
        /// Ouvrir la modale
        /// Renvoi le mode Suppression ou Dissocier
        /// </summary>
        /// <returns></returns>
        public ModeSupprimerOuDissocier? OuvrirModale()
        {
            ModeSupprimerOuDissocier? modeSuppressionResult = null;

            // Only OK yields a mode; any other dialog result returns null, so null means the
            // dialog was not confirmed.
            if (ShowDialog() == DialogResult.OK)
            {
                modeSuppressionResult = this.Module.CurrentEntity.ModeSuppression;
            }

            return modeSuppressionResult;
        }
    }
}
