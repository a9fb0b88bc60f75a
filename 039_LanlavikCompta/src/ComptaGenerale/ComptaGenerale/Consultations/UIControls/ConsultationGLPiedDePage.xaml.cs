using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls
{
    /// <summary>
    /// Pied de page de la consultation du grand livre : soldes de la période P et de la période P-1.
    /// </summary>
    public partial class ConsultationGLPiedDePage : UIControl
    {
        /// <summary>
        /// Initialise le contrôle ; les zones de solde sont déclarées dans le XAML.
        /// </summary>
        public ConsultationGLPiedDePage()
        {
            this.InitializeComponent();
        }
    }
}
