/*
 * Code-behind for a WPF user control that holds the main criteria of the third-party follow-up
 * report. It pairs with the advanced-criteria control in the same folder. Its visual content is
 * declared entirely in the XAML markup, and it inherits from CriteresUIControlBase so that it
 * plugs into the common report-criteria framework. It adds no state or logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Listes;
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;
using Lanlavik.Windows.Controls.Primitives;

namespace Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers
{
    /// <summary>
    /// Describes the criteria control of the third-party follow-up report.
    /// </summary>
    public partial class CriteresEditionSuiviDesTiersUIControl : CriteresUIControlBase
    {
        /// <summary>
        /// Initializes a new instance of CriteresEditionSuiviDesTiersUIControl class.
        /// </summary>
        public CriteresEditionSuiviDesTiersUIControl()
        {
            // This call must stay first in the constructor. Bindings, named elements and event
            // handlers declared in the XAML only exist once it has run.
            InitializeComponent();
        }               
    }
}
