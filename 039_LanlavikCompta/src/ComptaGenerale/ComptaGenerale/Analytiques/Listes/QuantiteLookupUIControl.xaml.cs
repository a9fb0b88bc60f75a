using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
    /// <summary>
    /// Base du QuantiteLookupUIControl
    /// </summary>
    public abstract class QuantiteLookupUIControlBase : EtalonLookupUIControl<Quantite, Parametrages.SaisieParamQuantite.QuantiteView, Quantite>
    {
    }

    /// <summary>
    /// Logique d'interaction pour QuantiteLookupUIControl.xaml
    /// </summary>
    public partial class QuantiteLookupUIControl : QuantiteLookupUIControlBase
    {
        /// <summary>
        /// Créer une nouvelle instance de <see cref="QuantiteLookupUIControl"/>
        /// </summary>
        public QuantiteLookupUIControl()
        {
            // The XAML must be loaded first so the named grids, tab control and search controls
            // below exist when the base class initialises.
            this.InitializeComponent();
            // The base initialisation reads the grids and controls through the overridden
            // properties, so it depends on InitializeComponent having already run.
            this.BaseInitialize();
        }

        /// <summary>
        /// Obtient le DataGridControl de la liste des entité créées
        /// </summary>
        protected override Lanlavik.Windows.Controls.ExtendedDataGrid DataGridListeEntite
        {
            // Grid of quantities already in the client file, shown on the first tab.
            get { return xGrilleListeQuantites; }
        }

        /// <summary>
        /// Obtient le DataGridControl de la liste des entités de l'étalon
        /// </summary>
        protected override Lanlavik.Windows.Controls.ExtendedDataGrid DataGridListeEntiteEtalon
        {
            // Grid of quantities from the reference file, shown on the second tab.
            get { return xGrilleListeQuantitesEtalon; }
        }

        /// <summary>
        /// Obtient le TabControl
        /// </summary>
        protected override Lanlavik.Windows.Controls.ExtendedTabControl TabControl
        {
            get { return xTabControl; }
        }

        /// <summary>
        /// Obtient le QueryControl pour l'entreprise
        /// </summary>
        protected override Lanlavik.Windows.Controls.QueryControl SearchControlEntreprise
        {
            get { return xSearchControlEntreprise; }
        }

        /// <summary>
        /// Obtient le QueryControl pour l'étalon
        /// </summary>
        protected override Lanlavik.Windows.Controls.QueryControl SearchControlEtalon
        {
            get { return xSearchControlEtalon; }
        }
    }
}
