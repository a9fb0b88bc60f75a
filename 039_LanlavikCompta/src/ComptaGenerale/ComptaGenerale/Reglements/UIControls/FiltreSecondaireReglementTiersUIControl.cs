using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using Lanlavik.Windows;
using IW.Windows;
using IW.Windows.Prototype;
using ZALNETRO.Data;
using IW.Localization;
using IW.Framework;
using IW.Framework.Windows.Presentation;
using IW.Base;
using CO.Common.UIRules;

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
