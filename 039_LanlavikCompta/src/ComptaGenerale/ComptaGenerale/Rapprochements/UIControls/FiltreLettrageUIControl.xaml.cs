using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIControls
{
    /// <summary>
    /// Composant graphique de la fiche de Filtre de la fonction de lettrage.
    /// </summary>
    public partial class FiltreLettrageUIControl : UIControl 
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FiltreLettrageUIControl"/>.
        /// </summary>
        public FiltreLettrageUIControl()
        {
            this.InitializeComponent();
        }
    }
}
