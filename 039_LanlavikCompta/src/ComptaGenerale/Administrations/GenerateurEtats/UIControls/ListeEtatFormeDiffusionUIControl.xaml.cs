/*
 * Backs a control with two sorted, searchable data grids, one of états and one of formes, each on
 * its own tab of xTabControlEtatForme. Dependency properties let a host set the visibility of the
 * buttons, the search, the tabs and a column, and the grids' selection mode. The two
 * tab-visibility properties have change callbacks that move the selected tab so that a visible tab
 * stays selected. The constructor builds the XAML tree, links each search control to its grid and
 * sets the sort order. The selection mode and the date-column visibility are copied onto the grids
 * only when Loaded fires.
 */
using System.ComponentModel;
using System.Windows;


using Microsoft.Windows.Controls;

using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls
{
    /// <summary>
    /// Interaction logic for ListeEtatFormeDiffusionUIControl.xaml
    /// </summary>
    public partial class ListeEtatFormeDiffusionUIControl : UIControl
    {
        #region PROPERTIES

        public static readonly DependencyProperty VisibiliteBtnExcelProperty =
            DependencyProperty.Register("VisibiliteBtnExcel", typeof(Visibility), typeof(ListeEtatFormeDiffusionUIControl), new PropertyMetadata(Visibility.Visible));
        public Visibility VisibiliteBtnExcel
        {
            get
            {
                return (Visibility)GetValue(VisibiliteBtnExcelProperty);
            }
            set
            {
                SetValue(VisibiliteBtnExcelProperty, value);
            }
        }

        public static readonly DependencyProperty VisibiliteBtnSupprimerProperty =
            DependencyProperty.Register("VisibiliteBtnSupprimer", typeof(Visibility), typeof(ListeEtatFormeDiffusionUIControl), new PropertyMetadata(Visibility.Visible));
        public Visibility VisibiliteBtnSupprimer
        {
            get
            {
                return (Visibility)GetValue(VisibiliteBtnSupprimerProperty);
            }
            set
            {
                SetValue(VisibiliteBtnSupprimerProperty, value);
            }
        }

        public static readonly DependencyProperty VisibiliteRechercheProperty =
            DependencyProperty.Register("VisibiliteRecherche", typeof(Visibility), typeof(ListeEtatFormeDiffusionUIControl), new PropertyMetadata(Visibility.Visible));
        public Visibility VisibiliteRecherche
        {
            get
            {
                return (Visibility)GetValue(VisibiliteRechercheProperty);
            }
            set
            {
                SetValue(VisibiliteRechercheProperty, value);
            }
        }

        /// <summary>
        /// Defaults to Visible like the other visibility properties, but also registers
        /// VisibiliteEtatChanged to adjust the selected tab.
        /// </summary>
        public static readonly DependencyProperty VisibiliteEtatProperty =
            DependencyProperty.Register("VisibiliteEtat", typeof(Visibility), typeof(ListeEtatFormeDiffusionUIControl), new PropertyMetadata(Visibility.Visible, new PropertyChangedCallback(VisibiliteEtatChanged)));
        public Visibility VisibiliteEtat
        {
            get
            {
                return (Visibility)GetValue(VisibiliteEtatProperty);
            }
            set
            {
                SetValue(VisibiliteEtatProperty, value);
            }
        }
        /// <summary>
        /// Runs on each change of VisibiliteEtat. Hiding the état tab while the forme tab is
        /// visible selects the forme tab. Showing it always selects the état tab, even if the forme
        /// tab is also visible. Hidden is neither Collapsed nor Visible, so it matches no branch
        /// and leaves the selection alone.
        /// </summary>
        private static void VisibiliteEtatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListeEtatFormeDiffusionUIControl liste = d as ListeEtatFormeDiffusionUIControl;
            if (liste != null)
            {
                if ((Visibility)e.NewValue == Visibility.Collapsed && liste.VisibiliteForme == Visibility.Visible)
                {
                    liste.xTabControlEtatForme.SelectedItem = liste.xOngletForme;
                }
                else if ((Visibility)e.NewValue == Visibility.Visible)
                {
                    liste.xTabControlEtatForme.SelectedItem = liste.xOngletEtat;
                }
            }
        }

        public static readonly DependencyProperty VisibiliteFormeProperty =
            DependencyProperty.Register("VisibiliteForme", typeof(Visibility), typeof(ListeEtatFormeDiffusionUIControl), new PropertyMetadata(Visibility.Visible, new PropertyChangedCallback(VisibiliteFormeChanged)));
        public Visibility VisibiliteForme
        {
            get
            {
                return (Visibility)GetValue(VisibiliteFormeProperty);
            }
            set
            {
                SetValue(VisibiliteFormeProperty, value);
            }
        }
        /// <summary>
        /// Mirrors VisibiliteEtatChanged with one difference: showing the forme tab selects it only
        /// if the état tab is collapsed. For example, setting VisibiliteForme to Visible while
        /// VisibiliteEtat is Visible changes nothing, so the état tab stays selected.
        /// </summary>
        private static void VisibiliteFormeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListeEtatFormeDiffusionUIControl liste = d as ListeEtatFormeDiffusionUIControl;
            if ((Visibility)e.NewValue == Visibility.Collapsed && liste.VisibiliteEtat == Visibility.Visible)
            {
                liste.xTabControlEtatForme.SelectedItem = liste.xOngletEtat;
            }
            else if ((Visibility)e.NewValue == Visibility.Visible && liste.VisibiliteEtat == Visibility.Collapsed)
            {
                liste.xTabControlEtatForme.SelectedItem = liste.xOngletForme;
            }
        }

        /// <summary>
        /// Defaults to Visible. This class applies it to both date columns only in the Loaded
        /// handler, so a change made after loading does not reach the columns here.
        /// </summary>
        public static readonly DependencyProperty VisibiliteColonneDateFichierProperty =
            DependencyProperty.Register("VisibiliteColonneDateFichier", typeof(Visibility), typeof(ListeEtatFormeDiffusionUIControl), new PropertyMetadata(Visibility.Visible));
        public Visibility VisibiliteColonneDateFichier
        {
            get
            {
                return (Visibility)GetValue(VisibiliteColonneDateFichierProperty);
            }
            set
            {
                SetValue(VisibiliteColonneDateFichierProperty, value);
            }
        }

        /// <summary>
        /// Defaults to Extended. Like the date-column visibility, it is copied onto both grids only
        /// when Loaded fires.
        /// </summary>
        public static readonly DependencyProperty ModeDeSelectionEtatFormeProperty =
            DependencyProperty.Register("ModeDeSelectionEtatForme", typeof(DataGridSelectionMode), typeof(ListeEtatFormeDiffusionUIControl), new PropertyMetadata(DataGridSelectionMode.Extended));
        public DataGridSelectionMode ModeDeSelectionEtatForme
        {
            get
            {
                return (DataGridSelectionMode)GetValue(ModeDeSelectionEtatFormeProperty);
            }
            set
            {
                SetValue(ModeDeSelectionEtatFormeProperty, value);
            }
        }

        /// <summary>
        /// The field name differs from the registered name, VisibiliteUIControl, which is the name
        /// that bindings and styles must use.
        /// </summary>
        public static readonly DependencyProperty UIControlVisibiliteProperty =
            DependencyProperty.Register("VisibiliteUIControl", typeof(Visibility), typeof(ListeEtatFormeDiffusionUIControl), new PropertyMetadata(Visibility.Visible));
        public Visibility VisibiliteUIControl
        {
            get
            {
                return (Visibility)this.GetValue(UIControlVisibiliteProperty);
            }
            set
            {
                this.SetValue(UIControlVisibiliteProperty, value);
            }
        }

        /// <summary>
        /// Defaults to None until a host sets another DataInformationBlockDisplayMode.
        /// </summary>
        public static readonly DependencyProperty BandeauInformationDisplayModeProperty =
            DependencyProperty.Register("BandeauInformationDisplayMode", typeof(DataInformationBlockDisplayMode), typeof(ListeEtatFormeDiffusionUIControl), new PropertyMetadata(DataInformationBlockDisplayMode.None));
        public DataInformationBlockDisplayMode BandeauInformationDisplayMode
        {
            get
            {
                return (DataInformationBlockDisplayMode)GetValue(BandeauInformationDisplayModeProperty);
            }
            set
            {
                this.SetValue(BandeauInformationDisplayModeProperty, value);
            }
        }

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        ///  Constructeur par defaut du UIControl
        /// </summary>
        public ListeEtatFormeDiffusionUIControl()
        {
            // This call must come first: it creates the named elements, such as xEtatSearchControl
            // and the grids, that the following lines use.
            InitializeComponent();

            // The grid setup is deferred to Loaded so that values the host sets after
            // construction, such as ModeDeSelectionEtatForme, are seen when they are copied to the
            // grids.
            Loaded += new RoutedEventHandler(ListeEtatFormeDiffusionUIControl_Loaded);

            // Pairs each search control with one grid: the état search with the état grid, and the
            // forme search with the forme grid.
            this.xEtatSearchControl.AttachedDataGrid = this.xListeEtatExtendedDataGrid;
            this.xFormeSearchControl.AttachedDataGrid = this.xListeFormeExtendedDataGrid;

            AppliquerTriEtatsFormes();
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Copies the selection mode and the date-column visibility to both grids together, so the
        /// état and forme lists share the same settings.
        /// </summary>
        private void ListeEtatFormeDiffusionUIControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.xListeEtatExtendedDataGrid.SelectionMode = this.ModeDeSelectionEtatForme;
            this.xListeFormeExtendedDataGrid.SelectionMode = this.ModeDeSelectionEtatForme;

            FunctionManager.SetOverrideVisibility(this.xDateFichierEtatDataGridTextColumn, this.VisibiliteColonneDateFichier);
            FunctionManager.SetOverrideVisibility(this.xDateFichierFormeDataGridTextColumn, this.VisibiliteColonneDateFichier);
        }

        #endregion

        #region PRIVATE METHODES

        /// <summary>
        /// Sorts each grid by Code, then by its type (TypeEtat or TypeForme), then by PerimetreId,
        /// all ascending; the later keys only break ties. For example, two états with Code "A" and
        /// TypeEtat 1 and 2 list type 1 first, and when the types are equal the order falls back to
        /// PerimetreId.
        /// </summary>
        private void AppliquerTriEtatsFormes()
        {
            // Clearing first keeps the sort keys from piling up as duplicates if this method runs
            // again on the same views.
            this.xListeEtatExtendedDataGrid.Items.SortDescriptions.Clear();
            this.xListeEtatExtendedDataGrid.Items.SortDescriptions.Add(new SortDescription("Code", ListSortDirection.Ascending));
            this.xListeEtatExtendedDataGrid.Items.SortDescriptions.Add(new SortDescription("TypeEtat", ListSortDirection.Ascending));
            this.xListeEtatExtendedDataGrid.Items.SortDescriptions.Add(new SortDescription("PerimetreId", ListSortDirection.Ascending));

            this.xListeFormeExtendedDataGrid.Items.SortDescriptions.Clear();
            this.xListeFormeExtendedDataGrid.Items.SortDescriptions.Add(new SortDescription("Code", ListSortDirection.Ascending));
            this.xListeFormeExtendedDataGrid.Items.SortDescriptions.Add(new SortDescription("TypeForme", ListSortDirection.Ascending));
            this.xListeFormeExtendedDataGrid.Items.SortDescriptions.Add(new SortDescription("PerimetreId", ListSortDirection.Ascending));
        }
        #endregion
    }
}
