/*
 * Code-behind for a UIControl that adds no logic of its own. Constructing it only loads its
 * XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for GrilleMenuArbrePourBrancheUtilisee.xaml
    /// </summary>
    public partial class GrilleMenuArbrePourBrancheUtilisee : UIControl
    {
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public GrilleMenuArbrePourBrancheUtilisee()
        {
            // Without this call, none of the control's XAML content is created.
            InitializeComponent();
        }
    }
}
