/*
 * Code-behind for a XAML-defined control deriving from UIControl; it only builds its visual tree
 * from the markup and adds no logic.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.Entities;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls
{
    /// <summary>
    /// Logique d'interaction pour RecapTVAControl.xaml
    /// </summary>
    public partial class RecapTVAControl : UIControl
    {
        #region Construction
        public RecapTVAControl()
        {
            // Loads the compiled XAML; it must run before any element named in the markup is used,
            // or those fields are still null.
            InitializeComponent();
        }
        #endregion
    }
}
