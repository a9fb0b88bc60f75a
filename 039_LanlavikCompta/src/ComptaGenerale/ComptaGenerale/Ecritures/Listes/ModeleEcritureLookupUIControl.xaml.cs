/*
 * Concrete lookup control for model entries. It loads its XAML, calls BaseInitialize, and gives
 * the shared base the controls it drives: the grid of the dossier's models, the grid of standard
 * models, the tab control, and a search control for each list.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Interaction logic for ModeleEcritureLookupUIControl.xaml
    /// </summary>
    public partial class ModeleEcritureLookupUIControl : ModeleEcritureLookupUIControlBase
    {
        #region Constructor

        public ModeleEcritureLookupUIControl()
        {
            InitializeComponent();
            // BaseInitialize must come after InitializeComponent, because the overridden
            // properties below return named XAML elements that are assigned only during
            // InitializeComponent.
            BaseInitialize();
        }
        #endregion

        #region Change UI

        protected override ExtendedDataGrid DataGridListeEntite
        {
            get { return xGrilleListeModeles; }
        }

        protected override ExtendedDataGrid DataGridListeEntiteEtalon
        {
            get { return xGrilleListeModelesEtalon; }
        }

        protected override ExtendedTabControl TabControl
        {
            get { return xTabControl; }
        }

        protected override QueryControl SearchControlEntreprise
        {
            get { return xSearchControlEntreprise; }
        }

        protected override QueryControl SearchControlEtalon
        {
            get { return xSearchControlEtalon; }
        }
        #endregion
    }
}
