using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Rules;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General;
using Lanlavik.CFGIP.General.Contracts;

using Lanlavik.CO.ComptaGenerale.Contracts;
using Lanlavik.CO.ComptaGenerale.Entities;
using Lanlavik.CO.ComptaGenerale.ComptaGenerale.Comptes;
using Lanlavik.CO.ComptaGenerale.ComptaGenerale.Journaux;
using Lanlavik.CO.ComptaGenerale.ComptaGenerale.Comptabilisation;
using Lanlavik.CO.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Plates.UIRules;
using Lanlavik.CO.Common;
using Lanlavik.CO.Common.Entities;
using MWC = Lanlavik.Remoting.Contracts;
using Lanlavik.Windows.Extension;
using Lanlavik.CO.ComptaGenerale.Rules;
using Lanlavik.CO.ComptaGenerale.UIRules;
using Lanlavik.CO.ComptaGenerale.UIEntities;
using Lanlavik.CO.ComptaGenerale.ComptaGenerale.Tresorerie;
using Lanlavik.CO.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.UIRules;
using Lanlavik.CO.Common.Client;
using Lanlavik.CO.Common.UI;
using Lanlavik.MOT.Rules;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.UIControls
{
    /// <summary>
    /// Interaction logic for LibelleAutomatiqueControl.xaml
    /// </summary>
    public partial class LibelleAutomatiqueControl : UIControl
    {
        #region Constructeur

        /// <summary>
        /// Code-behind of the grid screen that edits automatic labels, with a print button and a
        /// filter box above it. All controls, including the lookup, text and checkbox columns, are
        /// declared in the XAML, and nothing here wires them up.
        /// </summary>
        public LibelleAutomatiqueControl()
        {
            // Creates the named controls from the XAML; any code that touches them must run after
            // this line.
            InitializeComponent();
        }

        #endregion
    }
}
