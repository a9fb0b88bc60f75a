/*
 * Builds a user control whose visual content is defined in the matching XAML markup.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    /// <summary>
    /// Interaction logic for GrilleDonneeUtilisatrice.xaml
    /// </summary>
    public partial class GrilleDonneeUtilisatrice : Lanlavik.Windows.UIControl {
        public GrilleDonneeUtilisatrice() {
            // Loads the XAML content; named elements stay unset until this call has run.
            InitializeComponent();
        }
    }
}
