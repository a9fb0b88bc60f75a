using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.Windows.Controls;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
using DataGridHeadersVisibility = Microsoft.Windows.Controls.DataGridHeadersVisibility;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Ligne d'informations (totaux, libellés) d'une section d'en-tête ou de pied d'une grille :
    /// elle s'affiche comme une grille fille d'une seule ligne dont les colonnes suivent celles de la
    /// grille, chaque cellule montrant l'élément d'information de la colonne de même nom.
    /// </summary>
    [ContentProperty("Informations")]
    public class ExtendedDataGridInformationRow : Control
    {
        private readonly ObservableCollection<ExtendedDataGridInformationComponent> _informations;
        private ExtendedDataGridChildPart _internalGrid;
        private ExtendedDataGrid _observedDataGrid;
        private int _disabledEventsCount;
        private bool _refreshPending;

        /// <summary>
        /// Initialise une nouvelle instance de ExtendedDataGridInformationRow.
        /// </summary>
        public ExtendedDataGridInformationRow()
        {
            _informations = new ObservableCollection<ExtendedDataGridInformationComponent>();
            _informations.CollectionChanged += Informations_CollectionChanged;
        }

        #region Properties

        /// <summary>
        /// Obtient les éléments d'information de la ligne.
        /// </summary>
        public ObservableCollection<ExtendedDataGridInformationComponent> Informations
        {
            get { return _informations; }
        }

        /// <summary>
        /// Obtient la section (en-tête, pied, pied de groupe) qui porte la ligne.
        /// </summary>
        public ExtendedDataGridInformationSectionDescription SectionOwner { get; internal set; }

        /// <summary>
        /// Obtient ou définit la grille fille qui affiche la ligne.
        /// </summary>
        protected internal virtual ExtendedDataGridChildPart InternalGrid
        {
            get { return _internalGrid; }
            set { _internalGrid = value; }
        }

        /// <summary>
        /// Obtient le style de la grille fille qui affiche la ligne.
        /// </summary>
        protected virtual Style StyleDataGrid
        {
            get { return Application.Current != null ? Application.Current.TryFindResource("SummaryLineExtendedDataGrid") as Style : null; }
        }

        /// <summary>
        /// Obtient les éléments d'information comme enfants logiques, pour qu'ils héritent du contexte de données.
        /// </summary>
        protected override IEnumerator LogicalChildren
        {
            get { return _informations.ToList().GetEnumerator(); }
        }

        #endregion

        #region Summary line control

        /// <summary>
        /// Crée la grille fille qui affiche la ligne, synchronisée sur les colonnes de la grille de la section.
        /// </summary>
        /// <param name="isOnFooter">true pour une ligne d'en-tête ou de pied de la grille, dont la largeur suit celle de la grille ;
        /// false pour une ligne de pied de groupe.</param>
        /// <returns>La grille fille.</returns>
        public FrameworkElement CreateSummaryLineControl(bool isOnFooter)
        {
            ExtendedDataGrid dataGridOwner = SectionOwner != null ? SectionOwner.DataGridOwner : null;
            if (dataGridOwner == null)
            {
                throw new InvalidOperationException("The information row is not attached to a data grid.");
            }

            var grid = new ExtendedDataGridChildPart();
            grid.BeginInit();
            Style style = StyleDataGrid;
            if (style != null)
            {
                grid.Style = style;
            }
            grid.HeadersVisibility = DataGridHeadersVisibility.None;
            grid.IsReadOnly = true;
            grid.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            grid.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
            grid.SetBinding(FrameworkElement.DataContextProperty, new System.Windows.Data.Binding(DataContextProperty.Name) { Source = this });
            grid.SetBinding(BackgroundProperty, new System.Windows.Data.Binding(BackgroundProperty.Name) { Source = this });
            grid.MasterDataGridObject = dataGridOwner;
            grid.MasterDataGridOptions = MasterDataGridSynchronizationOptions.ColumnsWidth |
                                         MasterDataGridSynchronizationOptions.ColumnsVisibility |
                                         MasterDataGridSynchronizationOptions.ColumnsDisplayIndex |
                                         MasterDataGridSynchronizationOptions.FrozenColumnCount |
                                         MasterDataGridSynchronizationOptions.HorizontalScroll;
            InternalGrid = grid;
            CreateColumns(grid, dataGridOwner);
            grid.ItemsSource = new ArrayList { new object() };
            grid.EndInit();

            if (isOnFooter)
            {
                grid.SetWidthMultiBindingToSynchronizeWithOwnerWidth();
            }

            ObserveDataGrid(dataGridOwner);
            return grid;
        }

        /// <summary>
        /// Reconstruit les colonnes de la grille fille après un changement des colonnes de la grille.
        /// </summary>
        public void RefreshSummaryLineControl()
        {
            if (_disabledEventsCount > 0)
            {
                _refreshPending = true;
                return;
            }
            _refreshPending = false;

            ExtendedDataGrid dataGridOwner = SectionOwner != null ? SectionOwner.DataGridOwner : null;
            if (InternalGrid == null || dataGridOwner == null)
            {
                return;
            }
            InternalGrid.Columns.Clear();
            CreateColumns(InternalGrid, dataGridOwner);
        }

        /// <summary>
        /// Suspend la mise à jour de la ligne sur les changements de colonnes de la grille.
        /// </summary>
        public void DisableEvents()
        {
            _disabledEventsCount++;
        }

        /// <summary>
        /// Reprend la mise à jour de la ligne ; un changement survenu pendant la suspension est appliqué.
        /// </summary>
        public void EnableEvents()
        {
            if (_disabledEventsCount > 0)
            {
                _disabledEventsCount--;
            }
            if (_disabledEventsCount == 0 && _refreshPending)
            {
                RefreshSummaryLineControl();
            }
        }

        /// <summary>
        /// Renvoie l'élément de référence d'un élément affiché (l'élément lui-même pour une ligne de la section).
        /// </summary>
        /// <param name="visualComponent">L'élément affiché.</param>
        /// <returns>L'élément de référence.</returns>
        protected virtual ExtendedDataGridInformationComponent GetReferenceComponent(ExtendedDataGridInformationComponent visualComponent)
        {
            return visualComponent;
        }

        /// <summary>
        /// Renvoie l'élément d'information de la colonne de nom donné.
        /// </summary>
        /// <param name="name">Le nom de la colonne.</param>
        /// <returns>L'élément, ou null si la colonne n'en a pas.</returns>
        protected virtual ExtendedDataGridInformationComponent GetCellSummaryInformationByColumnName(string name)
        {
            return Informations.OfType<ExtendedDataGridInformationCell>().FirstOrDefault(c => c.ColumnName == name);
        }

        private void CreateColumns(ExtendedDataGridChildPart grid, ExtendedDataGrid dataGridOwner)
        {
            // Les libellés se suivent à partir de la première colonne, chacun sur ColumnSpan colonnes.
            var labelStarts = new System.Collections.Generic.Dictionary<int, ExtendedDataGridInformationLabel>();
            int labelEnd = 0;
            foreach (ExtendedDataGridInformationLabel label in Informations.OfType<ExtendedDataGridInformationLabel>())
            {
                labelStarts[labelEnd] = label;
                labelEnd += label.ColumnSpan;
            }

            int index = 0;
            foreach (DataGridColumn column in dataGridOwner.Columns.OrderBy(c => c.DisplayIndex))
            {
                string name = GetColumnName(column);
                var sectionColumn = new ExtendedDataGridSectionColumn { Name = "__InformationColumn_" + index.ToString(System.Globalization.CultureInfo.InvariantCulture) };
                ExtendedDataGridInformationComponent component = string.IsNullOrEmpty(name) ? null : GetCellSummaryInformationByColumnName(name);
                ExtendedDataGridInformationLabel startingLabel;
                if (labelStarts.TryGetValue(index, out startingLabel))
                {
                    sectionColumn.CellControl = startingLabel.CreateLabelControl(GetReferenceComponent(startingLabel));
                }
                else if (component != null)
                {
                    sectionColumn.CellControl = component.CreateInformationControl(GetReferenceComponent(component));
                }
                else
                {
                    sectionColumn.CellControl = new Border { Visibility = Visibility.Hidden };
                }
                grid.Columns.Add(sectionColumn);
                index++;
            }
        }

        private static string GetColumnName(DataGridColumn column)
        {
            var extendedColumn = column as IExtendedDataGridColumn;
            if (extendedColumn != null && !string.IsNullOrEmpty(extendedColumn.Name))
            {
                return extendedColumn.Name;
            }
            return ExtendedDataGridHelper.GetName(column);
        }

        private void ObserveDataGrid(ExtendedDataGrid dataGridOwner)
        {
            if (_observedDataGrid == dataGridOwner)
            {
                return;
            }
            if (_observedDataGrid != null)
            {
                _observedDataGrid.Columns.CollectionChanged -= DataGridOwner_Columns_CollectionChanged;
            }
            _observedDataGrid = dataGridOwner;
            _observedDataGrid.Columns.CollectionChanged += DataGridOwner_Columns_CollectionChanged;
        }

        private void DataGridOwner_Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RefreshSummaryLineControl();
        }

        #endregion

        private void Informations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (ExtendedDataGridInformationComponent component in e.OldItems)
                {
                    RemoveLogicalChild(component);
                    component.RowOwner = null;
                }
            }
            if (e.NewItems != null)
            {
                foreach (ExtendedDataGridInformationComponent component in e.NewItems)
                {
                    component.RowOwner = this;
                    AddLogicalChild(component);
                }
            }
        }
    }
}
