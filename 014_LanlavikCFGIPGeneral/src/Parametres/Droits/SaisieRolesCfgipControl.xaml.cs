using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    /// <summary>
    ///     Vue de l'entité des rôles CFGIP
    /// </summary>
    public partial class SaisieRolesCfgipControl : UIControl
    {
        /// <summary>
        ///     Constructeur UserControl Saisie Role
        /// </summary>
        public SaisieRolesCfgipControl()
        {
            // Builds the XAML tree; xNavigateur, xGridRoles, the columns and xContextMenuGrid stay
            // null until this runs, so it must remain the first statement.
            this.InitializeComponent();
        }
    }
}
