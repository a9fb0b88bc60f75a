/*
 * A WPF user control that shows an analytic allocation grid whose axis columns are built at run
 * time from the bound ParamSaisieAffectationUIView. When the grid's data context changes, or
 * Actualiser is called, the axis columns it added earlier are removed. It then adds one dynamic
 * column per entry of ListeColonne and binds the rows as the items source. Each column is named
 * "x" plus its index, and when the grid asks for a cell element that index is parsed back to find
 * the axis and the row's matching cell, which an ActiviteControl is bound to. Dependency
 * properties set the axis width unit, split handling, debug visibility and horizontal alignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Microsoft.Windows.Controls;
using System.Windows;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls
{
    public partial class SaisieFicheUIControl : UIControl
    {
        /// <summary>
        /// Width given to every ActiviteControl generated for an axis cell, set apart from the
        /// column width below.
        /// </summary>
        private const int _widthComposantAnalytique = 106;
        /// <summary>
        /// Width value of every axis column; its unit comes from TailleColonneAxe, both at creation
        /// and when that property changes.
        /// </summary>
        private const double _widthColonneAxe = 100d;
        /// <summary>
        /// Only the columns this control added at run time, so SupprimerColonnes can remove them
        /// while leaving the fixed column 0 in place, and TailleColonneAxe can resize them.
        /// </summary>
        private List<ExtendedDataGridDynamicColumn> _listeColonnesAxe;

        public SaisieFicheUIControl()
        {
            InitializeComponent();
            // The list must exist before the first context change reaches CreerColonnes, which
            // adds to it.
            _listeColonnesAxe = new List<ExtendedDataGridDynamicColumn>();
        }

        /// <summary>
        /// Passes the current context as both old and new, so its axis columns are removed and then
        /// rebuilt from the current ListeColonne.
        /// </summary>
        public void Actualiser()
        {
            var ctx = this.DataContextParamSaisieAffectationUI;
            Actualiser(ctx, ctx);
        }

        private void Actualiser(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique.ParamSaisieAffectationUIView oldContexte,
                                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique.ParamSaisieAffectationUIView newContexte)
        {
            // Only Hidden skips the refresh; a Visible or Collapsed grid is still rebuilt, and a
            // skipped refresh leaves the previous columns and items source in place.
            if (this.xGridSaisie.Visibility != Visibility.Hidden)
            {
                if (oldContexte != null)
                {
                    // Removing first keeps axis columns from piling up when the context is
                    // replaced or refreshed.
                    SupprimerColonnes();
                }
                if (newContexte != null)
                {
                    // The row filter follows ModeEmpruntContrat and is set before the rows become
                    // the items source; in that mode the initial focus is not set.
                    newContexte.ListeLigne.Filtered = this.ModeEmpruntContrat;
                    CreerColonnes(newContexte);
                    this.xGridSaisie.ItemsSource = newContexte.ListeLigne;
                    if (!ModeEmpruntContrat) { InitialiserFocus(); }
                }
            }
        }

        /// <summary>
        /// Values that are not a ParamSaisieAffectationUIView become null: a null old context skips
        /// the removal, and a null new one leaves the grid with no axis columns.
        /// </summary>
        private void xGridSaisie_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var oldContexte = e.OldValue as Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique.ParamSaisieAffectationUIView;
            var newContexte = e.NewValue as Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique.ParamSaisieAffectationUIView;
            Actualiser(oldContexte, newContexte);
        }

        /// <summary>
        /// First throws InvalidOperationException if no row has the ActiviteDecoupe property, so
        /// the list must contain that row whenever a context is set.
        /// </summary>
        public void InitialiserFocus()
        {
            var oContexte = this.DataContextParamSaisieAffectationUI;
            if (oContexte != null)
            {
                // The focus goes to the analytic code split row. Column 1 is the first axis column,
                // just after the fixed parameter column.
                var oLigne = oContexte.ListeLigne.First(
                    l => l.PropParamSaisieAffectation == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.PropParamSaisieAffectation.ActiviteDecoupe);
                UIFocusManager.SetFocusOnCell(this.xGridSaisie, oLigne, 1);
            }
        }

        /// <summary>
        /// Uses the same Hidden test as Actualiser before moving the focus.
        /// </summary>
        private void xGridSaisie_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.xGridSaisie.Visibility != Visibility.Hidden)
            {
                InitialiserFocus();
            }
        }

        #region Gestion colonnes dynamiques

        /// <summary>
        /// Column i of the grid is linked to ListeCellule[i].DynamicCell of each row, so every row
        /// must have at least as many cells as there are columns in ListeColonne. For example, the
        /// third axis becomes column "x2", linked to ListeCellule[2].DynamicCell.
        /// </summary>
        private void CreerColonnes(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique.ParamSaisieAffectationUIView tableauUIView)
        {
            // Column 0 comes from the XAML and is cast to ExtendedDataGridTextColumn; its long
            // header is only replaced when the context supplies a non-empty one.
            if (!string.IsNullOrEmpty(tableauUIView.LongHeaderColonneParametre))
            {
                ((ExtendedDataGridTextColumn)this.xGridSaisie.Columns[0]).LongHeader = tableauUIView.LongHeaderColonneParametre;
            }
            for (int i = 0; i < tableauUIView.ListeColonne.Count; i++)
            {
                var oColonne = tableauUIView.ListeColonne[i];
                var dynamicColonne = new ExtendedDataGridDynamicColumn();
                _listeColonnesAxe.Add(dynamicColonne);
                // Every axis column shares the same handler, which tells the columns apart by
                // their names.
                dynamicColonne.GeneratingCustomElement += new EventHandler<DynamicColumnCustomElementEventArgs>(ColonneGrille_GeneratingCustomElement);
                dynamicColonne.Header = oColonne.Titre;
                dynamicColonne.LongHeader = oColonne.InfoBulle;
                dynamicColonne.Width = new DataGridLength(_widthColonneAxe, TailleColonneAxe);
                dynamicColonne.HeaderTextWrapping = TextWrapping.Wrap;
                // Invariant culture so that the index parsed back in
                // ColonneGrille_GeneratingCustomElement gives the same number under any culture.
                dynamicColonne.Name = "x" + i.ToString(System.Globalization.CultureInfo.InvariantCulture);
                ExtendedDataGridHelper.SetDataLink(dynamicColonne, new Lanlavik.Windows.Data.DataLink(string.Format(
                    System.Globalization.CultureInfo.InvariantCulture, "ListeCellule[{0}].DynamicCell", i)));
                this.xGridSaisie.Columns.Add(dynamicColonne);
            }
        }

        /// <summary>
        /// Raised whenever a dynamic column needs an element for a row, with IsEditing choosing
        /// display or edit mode. The column name "x2" gives Substring(1) = "2", so the column index
        /// is 2.
        /// </summary>
        private void ColonneGrille_GeneratingCustomElement(object sender, DynamicColumnCustomElementEventArgs e)
        {
            // Chargement dynamique de la bonne cellule
            int iColonne = int.Parse(e.Column.Name.Substring(1), System.Globalization.CultureInfo.InvariantCulture); // 'x'
            var context = this.DataContextParamSaisieAffectationUI;
            // iColonne colonne à l'intérieur de ligne corr. à la cellule
            var col = context.ListeColonne[iColonne];
            if (col != null)
            {
                ParamSaisieAffectationLigneUIView ligne = e.DataItem as ParamSaisieAffectationLigneUIView;
                // IndexOf returns the first position of col in ListeColonne, which equals iColonne
                // unless the same column object appears earlier in the list.
                var cell = ligne.ListeCellule[context.ListeColonne.IndexOf(col)];
                ActiviteControl oActiviteControl = null;
                // The two branches differ only in the edit mode passed to ActiviteControl; all the
                // setup that follows is shared.
                if (e.IsEditing)
                {
                    oActiviteControl = new ActiviteControl(ActiviteControlEditMode.DynamicCellEditMode, ActiviteControlMode.Affectation);
                    e.CustomElement = oActiviteControl;
                }
                else
                {
                    oActiviteControl = new ActiviteControl(ActiviteControlEditMode.CellNotEditMode, ActiviteControlMode.Affectation);
                    e.CustomElement = oActiviteControl;
                }
                oActiviteControl.Width = _widthComposantAnalytique;
                oActiviteControl.ContexteModule = context.Module;
                oActiviteControl.ContexteDossierId = context.ContexteDossierId;
                oActiviteControl.ContexteExerciceId = context.ContexteExerciceId;
                oActiviteControl.ContexteAxeId = col.AxeId;
                // Evaluated for every generated cell, so when GererDecoupe is unset each cell
                // triggers a new preference load.
                oActiviteControl.GererDecoupe = CalculerDecoupe();
                // The binding path is the name of the cell's registered
                // ListeLigneAffectationAnalytique property, with the cell itself as source, so the
                // control shows and updates that cell's allocation list.
                var bindActivites = new System.Windows.Data.Binding(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique.ParamSaisieAffectationCelluleUIView.ListeLigneAffectationAnalytiqueProperty.Name);
                bindActivites.Source = cell;
                oActiviteControl.SetBinding(ActiviteControl.ListeAffectationsProperty, bindActivites);
            }
        }

        /// <summary>
        /// Removes only the tracked columns, then empties the list so the next CreerColonnes starts
        /// from zero.
        /// </summary>
        private void SupprimerColonnes()
        {
            foreach (var col in _listeColonnesAxe)
            {
                this.xGridSaisie.Columns.Remove(col);
            }
            _listeColonnesAxe.Clear();
        }

        /// <summary>
        /// An explicit GererDecoupe value wins. Otherwise the module's AnalytiquePrefDataProvider
        /// loads the preference summary for the dossier. The result is false when there is no
        /// context or module, when CheckBusinessResult fails, when the value is null, or when
        /// GereDecoupe is null.
        /// </summary>
        private bool CalculerDecoupe()
        {
            bool bRetour = false;
            if (this.GererDecoupe.HasValue)
            {
                bRetour = GererDecoupe.Value;
            }
            else if (this.DataContext != null && this.DataContextParamSaisieAffectationUI != null && this.DataContextParamSaisieAffectationUI.Module != null)
            {
                var oResult = this.DataContextParamSaisieAffectationUI.Module.InstanceFor<AnalytiquePrefDataProvider>(AnalytiquePrefDataProvider.Description).ChargerSynthese(this.DataContextParamSaisieAffectationUI.ContexteDossierId);
                if (this.DataContextParamSaisieAffectationUI.CheckBusinessResult(oResult) && (oResult.Value != null))
                {
                    bRetour = oResult.Value.GereDecoupe.GetValueOrDefault();
                }
            }
            return bRetour;
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Returns null when the DataContext is of another type; the setter replaces the control's
        /// DataContext.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique.ParamSaisieAffectationUIView DataContextParamSaisieAffectationUI
        {
            get { return this.DataContext as Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique.ParamSaisieAffectationUIView; }
            set { this.DataContext = value; }
        }

        /// <summary>
        /// Has no change callback: it is only read in Actualiser, so a new value takes effect on
        /// the next refresh or context change.
        /// </summary>
        public bool ModeEmpruntContrat
        {
            get { return (bool)GetValue(ModeEmpruntContratProperty); }
            set { SetValue(ModeEmpruntContratProperty, value); }
        }

        public static readonly DependencyProperty ModeEmpruntContratProperty =
            DependencyProperty.Register("ModeEmpruntContrat", typeof(bool), typeof(SaisieFicheUIControl), new PropertyMetadata(false));

        public DataGridLengthUnitType TailleColonneAxe
        {
            get { return (DataGridLengthUnitType)GetValue(TailleColonneAxeProperty); }
            set { SetValue(TailleColonneAxeProperty, value); }
        }

        /// <summary>
        /// Defaults to Auto; the callback resizes columns that already exist, and CreerColonnes
        /// reads the current value for new ones.
        /// </summary>
        public static readonly DependencyProperty TailleColonneAxeProperty =
            DependencyProperty.Register("TailleColonneAxe", typeof(DataGridLengthUnitType), typeof(SaisieFicheUIControl),
                new PropertyMetadata(DataGridLengthUnitType.Auto, new PropertyChangedCallback(TailleColonneAxePropertyChangedCallback)));

        private static void TailleColonneAxePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SaisieFicheUIControl oControl = d as SaisieFicheUIControl;
            DataGridLengthUnitType eUnite = (DataGridLengthUnitType)e.NewValue;
            // Only the tracked axis columns change; the fixed parameter column keeps its own
            // width.
            foreach (var col in oControl._listeColonnesAxe)
            {
                col.Width = new DataGridLength(_widthColonneAxe, eUnite);
            }
        }

        public bool DebugMode
        {
            get { return (bool)GetValue(DebugModeProperty); }
            set { SetValue(DebugModeProperty, value); }
        }

        public static readonly DependencyProperty DebugModeProperty =
            DependencyProperty.Register("DebugMode", typeof(bool), typeof(SaisieFicheUIControl),
                new PropertyMetadata(false, new PropertyChangedCallback(DebugModePropertyChangedCallback)));

        /// <summary>
        /// Keeps DebugModeVisibility in step with DebugMode: true gives Visible, false gives
        /// Collapsed, which is also the default.
        /// </summary>
        private static void DebugModePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SaisieFicheUIControl oControl = d as SaisieFicheUIControl;
            if ((bool)e.NewValue)
            {
                oControl.DebugModeVisibility = Visibility.Visible;
                return;
            }
            oControl.DebugModeVisibility = Visibility.Collapsed;
        }

        private Visibility DebugModeVisibility
        {
            get { return (Visibility)GetValue(DebugModeVisibilityProperty); }
            set { SetValue(DebugModeVisibilityProperty, value); }
        }

        private static readonly DependencyProperty DebugModeVisibilityProperty =
            DependencyProperty.Register("DebugModeVisibility", typeof(Visibility), typeof(SaisieFicheUIControl), new PropertyMetadata(Visibility.Collapsed));

        private bool DebugModeExtendedDataGrid
        {
            get { return (bool)GetValue(DebugModeExtendedDataGridProperty); }
            set { SetValue(DebugModeExtendedDataGridProperty, value); }
        }

        public static readonly DependencyProperty DebugModeExtendedDataGridProperty =
            DependencyProperty.Register("DebugModeExtendedDataGrid", typeof(bool), typeof(SaisieFicheUIControl), new PropertyMetadata(false));

        /// <summary>
        /// Nullable so that null means falling back to the dossier preferences in CalculerDecoupe;
        /// without a callback, a change only affects cells generated afterwards.
        /// </summary>
        public bool? GererDecoupe
        {
            get { return (bool?)GetValue(GererDecoupeProperty); }
            set { SetValue(GererDecoupeProperty, value); }
        }

        public static readonly DependencyProperty GererDecoupeProperty =
            DependencyProperty.Register("GererDecoupe", typeof(bool?), typeof(SaisieFicheUIControl), new PropertyMetadata((PropertyChangedCallback)null));

        public bool AjusterLargeurContenu
        {
            get { return (bool)GetValue(AjusterLargeurContenuProperty); }
            set { SetValue(AjusterLargeurContenuProperty, value); }
        }

        public static readonly DependencyProperty AjusterLargeurContenuProperty =
            DependencyProperty.Register("AjusterLargeurContenu", typeof(bool), typeof(SaisieFicheUIControl),
                new PropertyMetadata(false, new PropertyChangedCallback(AjusterLargeurContenuPropertyChangedCallback)));

        /// <summary>
        /// true aligns the content to the Left, and false restores Stretch, which is also the
        /// default of the private alignment property.
        /// </summary>
        private static void AjusterLargeurContenuPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SaisieFicheUIControl oControl = d as SaisieFicheUIControl;
            if ((bool)e.NewValue)
            {
                oControl.AjusterLargeurContenuHorizontalAlignment = HorizontalAlignment.Left;
                return;
            }
            oControl.AjusterLargeurContenuHorizontalAlignment = HorizontalAlignment.Stretch;
        }

        private HorizontalAlignment AjusterLargeurContenuHorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(AjusterLargeurContenuHorizontalAlignmentProperty); }
            set { SetValue(AjusterLargeurContenuHorizontalAlignmentProperty, value); }
        }

        private static readonly DependencyProperty AjusterLargeurContenuHorizontalAlignmentProperty =
            DependencyProperty.Register("AjusterLargeurContenuHorizontalAlignment", typeof(HorizontalAlignment), typeof(SaisieFicheUIControl), new PropertyMetadata(HorizontalAlignment.Stretch));

        #endregion
    }
}
