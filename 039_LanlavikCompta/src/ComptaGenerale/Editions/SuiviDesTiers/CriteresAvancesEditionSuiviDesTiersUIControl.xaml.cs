/*
 * Code-behind for a WPF user control that serves as the advanced-criteria panel of the third-party
 * follow-up report. It declares no members beyond its constructor. Its layout comes from the
 * paired XAML markup, and any shared criteria behaviour is inherited from
 * CriteresAvancesUIControlBase.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;
using Lanlavik.Compta.ComptaGenerale.Editions.UIControls;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers
{
    /// <summary>
    /// Describes the advanced criteria control of the third-party follow-up report.
    /// </summary>
    public partial class CriteresAvancesEditionSuiviDesTiersUIControl : CriteresAvancesUIControlBase
    {
        /// <summary>
        /// Initializes a new instance of CriteresAvancesEditionSuiviDesTiersUIControl class.
        /// </summary>
        public CriteresAvancesEditionSuiviDesTiersUIControl()
        {
            // InitializeComponent builds the element tree from the XAML. Any code that uses named
            // elements must run after this call, because those fields stay null until then.
            InitializeComponent();
        }        
    }
}
