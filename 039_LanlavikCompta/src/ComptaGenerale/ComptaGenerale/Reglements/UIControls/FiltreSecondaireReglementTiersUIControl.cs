/*
 * Secondary filter panel for third-party payments; the code-behind only builds the layout declared
 * in its markup and holds no logic or state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using Lanlavik.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Prototype;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIControls
{
    public partial class FiltreSecondaireReglementTiersUIControl : UIControl
    {

        public FiltreSecondaireReglementTiersUIControl()
        {
            InitializeComponent();
        }

    }

}
