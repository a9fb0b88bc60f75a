using IW = Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.UIControls
{
    /// <summary>
    /// Représentation d'un scénario d'actualisation d'un dossier étalon : un onglet par groupe de paramètres
    /// (plan comptable, TVA, journaux, analytique, autres paramètres, libellés, caisse).
    /// </summary>
    public partial class ScenarioActualisationEtalonUIControl : IW.UIControl
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe <see cref="ScenarioActualisationEtalonUIControl" />.
        /// </summary>
        public ScenarioActualisationEtalonUIControl()
        {
            InitializeComponent();
        }
        #endregion
    }
}
