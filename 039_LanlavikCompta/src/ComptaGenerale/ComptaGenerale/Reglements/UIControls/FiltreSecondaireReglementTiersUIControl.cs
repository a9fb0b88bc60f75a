using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using Lanlavik.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Prototype;
using Lanlavik.Data;
using Lanlavik.Localization;
using Lanlavik.Framework;
using Lanlavik.Framework.Windows.Presentation;
using Lanlavik.Base;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIControls
{
    public partial class FiltreSecondaireReglementTiersUIControl : UIControl
    {

        /// <summary>
        /// Secondary filter panel. All of its elements are declared in the markup, and no logic is
        /// attached here.
        /// </summary>
        public FiltreSecondaireReglementTiersUIControl()
        {
            InitializeComponent();
        }

    }

}
