/*
 * Footer control for the third-party payment screens, a UIControl whose code-behind holds no state
 * or logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using IO = System.IO;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Common.Entities;
using CO.Res.Unlocalized;
using Lanlavik.Windows.Prototype;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Plateforme.Accesseurs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIControls
{
    public partial class FooterReglementTiersUIControl : UIControl
    {
        /// <summary>
        /// InitializeComponent must run first so the markup's named elements exist before any use.
        /// </summary>
        public FooterReglementTiersUIControl()
        {
            InitializeComponent();
        }
    }
}
