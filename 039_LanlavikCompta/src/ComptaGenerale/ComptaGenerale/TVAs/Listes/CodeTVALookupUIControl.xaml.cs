/*
 * A WPF lookup control that hands its named XAML elements to the base lookup control through
 * overridden properties. These are two grids (company list and standard list), a tab control and
 * two search controls.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    public partial class CodeTVALookupUIControl : CodeTVALookupUIControlBase
    {
        public CodeTVALookupUIControl()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the x-named elements returned by the
            // overrides already exist when the base setup uses them.
            BaseInitialize();
        }

        protected override ExtendedDataGrid DataGridListeEntite
        {
            get { return xGrilleListeTVA; }
        }

        protected override ExtendedDataGrid DataGridListeEntiteEtalon
        {
            get { return xGrilleListeTVAEtalon; }
        }

        protected override ExtendedTabControl TabControl
        {
            get { return xTabControl; }
        }

        protected override QueryControl SearchControlEntreprise
        {
            get { return xSearchControlTVA; }
        }

        protected override QueryControl SearchControlEtalon
        {
            get { return xSearchControlEtalon; }
        }
    }
}
