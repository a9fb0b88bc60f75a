/*
 * Code-behind for a XAML-defined control that adds no behaviour of its own beyond loading its
 * markup when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip
{
    /// <summary>
    /// Logique d'interaction pour OngletIdentificationUtilisateurControl.xaml
    /// </summary>
    public partial class OngletIdentificationUtilisateurControl : Lanlavik.Windows.UIControl
    {

        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        public OngletIdentificationUtilisateurControl()
        {
            // Builds the visual tree from the XAML; without this call, the named elements stay
            // null and nothing is displayed.
            InitializeComponent();
        }
        #endregion
    }
}
