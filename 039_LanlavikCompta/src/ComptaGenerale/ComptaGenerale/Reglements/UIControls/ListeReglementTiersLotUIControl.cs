/*
 * Control for listing third-party payments by batch; the code-behind has only a constructor, which
 * builds the layout declared in the control's markup.
 */
using System.Windows.Controls;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows;
using Lanlavik.Data;
using System.Windows.Forms;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Windows.Ink;
using System.Windows.Media.TextFormatting;
using System.Windows.Controls.Primitives;
using IO = System.IO;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Common.Entities;
using CO.Res.Unlocalized;
using Lanlavik.Windows.Prototype;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Plateforme.Accesseurs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIControls
{
    public partial class ListeReglementTiersLotUIControl : UIControl
    {
        /// <summary>
        /// Each instance builds its own element tree here; anything touching named elements must
        /// wait until this call returns.
        /// </summary>
        public ListeReglementTiersLotUIControl()
        {
            InitializeComponent();
        }
    }
}
