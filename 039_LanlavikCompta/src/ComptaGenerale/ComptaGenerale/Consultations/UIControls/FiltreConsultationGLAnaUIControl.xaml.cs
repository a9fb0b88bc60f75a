using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls
{
    /// <summary>
    /// Filtres de la consultation du grand livre analytique.
    /// </summary>
    public partial class FiltreConsultationGLAnaUIControl : UIControl
    {
        /// <summary>
        /// Initialise le contrôle ; l'onglet et les boutons nommés sont déclarés dans le XAML.
        /// </summary>
        public FiltreConsultationGLAnaUIControl()
        {
            this.InitializeComponent();
        }
    }
}
