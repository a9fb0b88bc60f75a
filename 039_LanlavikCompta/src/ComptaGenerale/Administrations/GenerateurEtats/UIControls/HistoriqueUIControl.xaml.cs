/*
 * Code-behind for a UIControl that loads its XAML in the constructor and adds one static
 * Visibility value computed from the current domain.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik;
using Lanlavik.Data;
using System.Windows.Threading;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
    /// <summary>
    /// Interaction logic for HistoriqueUIControl.xaml
    /// </summary>
    public partial class HistoriqueUIControl : UIControl
    {
        public HistoriqueUIControl()
        {
            // InitializeComponent builds the markup's element tree; named elements are unset
            // before it runs.
            InitializeComponent();
        }

        #region Static Properties

        public static Visibility VisibiliteColonneNoBug
        {
            // Nothing is cached: each read checks the default context's IdDomaine again, so a
            // domain change shows on the next read.
            get
            {
                if (Lanlavik.CFGIP.Common.Rules.DomaineRules.EstDomaineLanlavik(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdDomaine))
                {
                    // The bug-number column is shown only when EstDomaineLanlavik accepts the
                    // current domain identifier.
                    return Visibility.Visible;
                }
                else
                {
                    // Collapsed, not Hidden, so the column takes no layout space.
                    return Visibility.Collapsed;
                }
            }
        }

        #endregion Static Properties

    }
}
