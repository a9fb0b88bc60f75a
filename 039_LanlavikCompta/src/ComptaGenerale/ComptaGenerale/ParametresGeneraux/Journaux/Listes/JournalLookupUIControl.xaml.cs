using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes
{
    /// <summary>
    /// Classe de base pour la lookup liste des journaux.
    /// </summary>
    public abstract class JournalLookupUIControlBase : EtalonLookupUIControl<Journal, JournalView, JournalEtalon>
    {

    }

    /// <summary>
    /// Interaction logic for JournalLookupUIControl.xaml
    /// </summary>
    public partial class JournalLookupUIControl : JournalLookupUIControlBase
    {
        /// <summary>
        /// Datagrid pour la liste des journaux.
        /// </summary>
        /// <returns>DataGrid concernée.</returns>
        protected override Lanlavik.Windows.Controls.ExtendedDataGrid DataGridListeEntite
        {
            // The base class fills this grid with the company's journals, which sit on the first
            // tab.
            get { return this.xGrilleListeJournaux; }
        }

        /// <summary>
        /// Datagrid pour la liste des journaux sur l etalon.
        /// </summary>
        /// <returns>DataGrid concernée.</returns>
        protected override Lanlavik.Windows.Controls.ExtendedDataGrid DataGridListeEntiteEtalon
        {
            // This grid shows the template journals on the second tab, separate from the company
            // list.
            get { return this.xGrilleListeJournauxEtalon; }
        }

        /// <summary>
        /// Tabcontrols pour les deux grilles des journaux.
        /// </summary>
        /// <returns>Tabcontrols associée.</returns>
        protected override Lanlavik.Windows.Controls.ExtendedTabControl TabControl
        {
            get { return this.xTabControl; }
        }

        /// <summary>
        /// La recherche pour la liste des journaux dans l'entreprise.
        /// </summary>
        /// <returns>SearchControl associé.</returns>
        protected override Lanlavik.Windows.Controls.QueryControl SearchControlEntreprise
        {
            // In the XAML, the company tab's search box is declared as a QueryControl, while the
            // template tab uses a SearchControl.
            get { return xSearchControlEntreprise; }
        }

        /// <summary>
        /// La recherche pour la liste des journaux de l'étalon.
        /// </summary>
        /// <returns>SearchControl associé.</returns>
        protected override Lanlavik.Windows.Controls.QueryControl SearchControlEtalon
        {
            get { return this.xSearchControlEtalon; }
        }

        /// <summary>
        /// Default ctor.
        /// </summary>
        public JournalLookupUIControl()
            : base()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent, because the base class reaches the grids,
            // tabs and search controls through the overrides above, and those are created by the
            // XAML.
            this.BaseInitialize();
        }
    }
}
