/*
 * Category lookup control with two grids, one for dossier categories and one for reference
 * ("etalon") categories, plus a query control that forces its comparison operator on each query.
 * The abstract base closes the generic EtalonLookupUIControl over the Categorie types. The
 * concrete control hands its XAML-named grids, tab control and search controls to that base
 * through property overrides and builds the enterprise search plugin. Double-clicking a row in
 * either grid confirms through the Ok command. QueryControlCategorie hooks its own QueryExecute
 * event while a plugin is attached.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Data.Expressions;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.UIControls
{
    public abstract class CategorieLookupUIControlBase : Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes.EtalonLookupUIControl<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Categorie, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes.CategorieView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CategorieEtalonPourLookup>
    {
        protected CategorieLookupUIControlBase()
        {
        }
    }
    [UIFormProxyOpenerCategory(UIFormProxyOpenerCategory.Ignored, "probleme de fermeture: herite de UIControl")]
    public partial class CategorieLookupControl : CategorieLookupUIControlBase
    {
        public CategorieLookupControl()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because the overridden properties below return the
            // x-named fields that InitializeComponent assigns; any use of them before that would
            // see null.
            this.BaseInitialize();
            #region Mise en place les événements losrqu'on clique sur les grilles 
            this.xGrilleListeCategoriesDossier.MouseDoubleClick += new MouseButtonEventHandler(this.X_iExtendedDataGrid_LibelleCategorieDossier_MouseDoubleClick);
            this.xGrilleListeCategoriesEtalon.MouseDoubleClick += new MouseButtonEventHandler(this.X_iExtendedDataGrid_LibelleCategorieEtalon_MouseDoubleClick);
            #endregion Mise en place les événements losrqu'on clique sur les grilles 
        }   
        /// <summary>
        /// Confirms only when the reference grid is in single selection mode and has a current
        /// item. In extended mode, or with no current row, the double-click does nothing; Ok is
        /// raised with a null parameter and this control as target.
        /// </summary>
        private void X_iExtendedDataGrid_LibelleCategorieEtalon_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // C'est une consultation seulement => uniquement pour le grid principal, reste la possibilité d'avoir une caractéristique valeur = selectionne => on ne fait qu'un simple select.
            if (this.xGrilleListeCategoriesEtalon.SelectionMode == Microsoft.Windows.Controls.DataGridSelectionMode.Single)
            {
                // On atteint le curseur
                if (this.xGrilleListeCategoriesEtalon.CurrentItem != null)
                {
                    UICommands.Ok.Execute(null, this);
                }
            }
        }

        /// <summary>
        /// Same rule as the reference-grid handler, applied to the dossier grid.
        /// </summary>
        private void X_iExtendedDataGrid_LibelleCategorieDossier_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // C'est une consultation seulement => uniquement pour le grid principal, reste la possibilité d'avoir une caractéristique valeur = selectionne => on ne fait qu'un simple select.
            if (this.xGrilleListeCategoriesDossier.SelectionMode == Microsoft.Windows.Controls.DataGridSelectionMode.Single)
            {
                // On atteint le curseur
                if (this.xGrilleListeCategoriesDossier.CurrentItem != null)
                {
                    UICommands.Ok.Execute(null, this);
                }
            }

        }

        private void UIFormLookupControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Maps the base class's main list to the dossier grid, while the reference list below maps
        /// to the reference grid.
        /// </summary>
        protected override ExtendedDataGrid DataGridListeEntite
        {
            get
            {
                return this.xGrilleListeCategoriesDossier;
            }
        }
        protected override ExtendedDataGrid DataGridListeEntiteEtalon
        {
            get
            {
                return this.xGrilleListeCategoriesEtalon;
            }
        }
        protected override ExtendedTabControl TabControl
        {
            get
            {
                return this.xTabControl;
            }
        }
        protected override QueryControl SearchControlEntreprise
        {
            get
            {
                return this.xSearchControlEntreprise;
            }
        }
        protected override QueryControl SearchControlEtalon
        {
            get
            {
                return this.xSearchControlEtalon;
            }
        }
        /// <summary>
        /// Builds the enterprise search plugin with auto-completion and error messages off and Like
        /// as the default operator.
        /// </summary>
        protected override QueryPlugin CreerSearchControlEntreprisePlugin()
        {
            var lanlavikQueryPlugin = new FilterPlugin();
            lanlavikQueryPlugin.AutoCompletion = false;
            lanlavikQueryPlugin.WithErrorMessage = false;
            lanlavikQueryPlugin.DefaultOperator = OperatorType.Like;
            return lanlavikQueryPlugin;
        }
    }
    /// <summary>
    /// Query control that sets its operator to Greater whenever a query executes.
    /// </summary>
    public class QueryControlCategorie : QueryControl
    {
        /// <summary>
        /// True only while the QueryExecute handler is assigning Operator; ExecuteRequestCanExecute
        /// reads it.
        /// </summary>
        private bool _isInOperatorChanged;
        static QueryControlCategorie()
        {
            // Uses QueryControl's style key so this subclass renders with the base control's
            // default template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QueryControlCategorie), new FrameworkPropertyMetadata(typeof(QueryControl)));
        }
        public override void AttachPlugin(IQueryPlugin plugin)
        {
            // Subscribes before delegating to the base. DetachPlugin removes the handler again,
            // because delegates built from the same target and method compare equal.
            this.QueryExecute += new EventHandler<QueryControlExecuteEventArgs>(this.QueryControlCategorie_QueryExecute);
            base.AttachPlugin(plugin);
        }
        public override void DetachPlugin(IQueryPlugin plugin)
        {
            this.QueryExecute -= new EventHandler<QueryControlExecuteEventArgs>(this.QueryControlCategorie_QueryExecute);
            base.DetachPlugin(plugin);
        }
        private void QueryControlCategorie_QueryExecute(object sender, QueryControlExecuteEventArgs e)
        {
            QueryControl queryControl = sender as QueryControl;
            if (queryControl != null)
            {
                try
                {
                    // The flag is raised before Operator is assigned, so a CanExecute query run
                    // during the change sees it. The finally block clears the flag even if the
                    // setter throws.
                    this._isInOperatorChanged = true;
                    queryControl.Operator = OperatorType.Greater;
                }
                finally
                {
                    this._isInOperatorChanged = false;
                }
            }
        }
        protected override void ExecuteRequestCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            base.ExecuteRequestCanExecute(sender, e);
            // Overrides a refusal only when all four conditions hold: the source is a
            // QueryControl, the parameter is a QueryTrigger, the result is currently false, and
            // the operator change is in progress. In every other case the base result stands.
            if (!e.CanExecute && e.Source is QueryControl && e.Parameter is QueryTrigger && this._isInOperatorChanged)
            {
                e.CanExecute = true;
            }
        }
    }
}
