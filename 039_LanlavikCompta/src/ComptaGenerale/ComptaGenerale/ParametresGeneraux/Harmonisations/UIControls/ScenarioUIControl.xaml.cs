using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.UIControls
{
    /// <summary>
    /// Interaction logic for ScenarioUIControl.xaml
    /// </summary>
    public partial class ScenarioUIControl : UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public ScenarioUIControl()
        {
            // The three text boxes for code, label and reference exist only after
            // InitializeComponent, so any setup must follow this call.
            InitializeComponent();
        }

        #endregion
    }
}
