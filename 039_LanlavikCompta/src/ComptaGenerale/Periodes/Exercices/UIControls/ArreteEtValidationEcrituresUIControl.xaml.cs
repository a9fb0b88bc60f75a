using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIControls
{
    /// <summary>
    /// UIControl de l'arrêté des journaux et de la validation des écritures : actions demandées,
    /// période et journaux sélectionnés. Le DataContext est la vue ArreteEtValidationEcrituresUIView.
    /// </summary>
    public partial class ArreteEtValidationEcrituresUIControl : UIControl
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ArreteEtValidationEcrituresUIControl()
        {
            this.InitializeComponent();
        }
    }
}
