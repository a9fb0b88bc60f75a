using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Lanlavik.Rights;
using Lanlavik.Windows.Controls.Lookups.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Themes;
using MR = Lanlavik.Windows.Lookups.Managers;

using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Drop-down lookup container that shows the lookup's rows in a grid with no headers, sizes
    /// itself to fit its columns, scrolls to the current choice and commits a row when it is
    /// clicked.
    /// </summary>
    public abstract class UIComboBoxLookupContainerBase : UILookupContainer
    {
        internal UIComboBoxLookupContainerBase(
            ControlDescriptor descriptor,
            LookupKindBase kind)
        {
            Kind = kind;

            Descriptor = descriptor;

            // The grid is created before anything else because every later step configures it or
            // subscribes to its events.
            DataItemsControl = this.CreateDisplayDataItemsControl(descriptor, kind);
            DataItemsControl.AllowUpdateSourceFromFocusedElement = false;
            DataItemsControl.EnableRowVirtualization = IsVirtualizing;

            // Si les colonnes ne portent pas de nom, on les nomme d'office, car
            // ça sert au UID.
            for (int i = 0; i < DataItemsControl.Columns.Count; ++i)
            {
                // The cast assumes every generated column implements IExtendedDataGridColumn; any
                // other column type makes col null and this line throws.
                IExtendedDataGridColumn col = DataItemsControl.Columns[i] as IExtendedDataGridColumn;
                // Unnamed columns get "col" plus their index, so the third column becomes "col2",
                // which gives each one a stable identifier.
                if (string.IsNullOrEmpty(col.Name)) col.Name = string.Format(CultureInfo.InvariantCulture, "col{0}", i);
            }
            if (string.IsNullOrEmpty(DataItemsControl.Name))
            {
                DataItemsControl.Name = "PART_Lookup_DisplayDataItemsControl";
            }

            ComboBoxDescriptor comboDescriptor = descriptor as ComboBoxDescriptor;
            if (comboDescriptor != null)
            {
                // Attribue un nom "standard", mais seulement lorsque le contrôle n'est pas bindable,
                // c'est à dire qu'il n'est pas un implémenteur de ILookupBindable
                if (string.IsNullOrEmpty(Name)) Name = "LookupCombo";
                // Forme les FormatStateMode et FormatStateId, pour pouvoir stocker les "headers" des colonnes.
                UIFormatStateManager.SetFormatStateMode(this, comboDescriptor.FormatStateMode);
                // The mode and id are set on both the container and the grid so that both store
                // column headers under the same format state key.
                UIFormatStateManager.SetFormatStateMode(DataItemsControl, comboDescriptor.FormatStateMode);
                UIFormatStateManager.SetId(this, comboDescriptor.FormatStateId);
                UIFormatStateManager.SetId(DataItemsControl, comboDescriptor.FormatStateId);
            }

            DataItemsControl.ColumnsSettingsVisibility = Visibility.Collapsed;
            this.DataContextChanged += this.OnDataContextChanged;
            DataItemsControl.Loaded += this.OnDataItemsControlLoaded;
            DataItemsControl.Unloaded += this.OnDataItemsControlUnloaded;

            DataItemsControl.SelectionMode = DataGridSelectionMode.Single;

            // Le mode de sélection est CurrentRowInSelection car avec l'affichage du control, 
            // le tableau ne prend pas le focus et donc ne bougera pas avec les changements de sélection
            // Le code contenu dans la classe se charge de gérer ce comportement
            DataItemsControl.CurrentRowInSelection = true;

            DataItemsControl.HeadersVisibility = DataGridHeadersVisibility.None;
            this.PreviewKeyDown += OnDataItemsControlPreviewKeyDown;
            DataItemsControl.LoadingRow += DataItemsControl_LoadingRow;

            var internalLookupControl = new UIComboBoxLookupControl();

            Content = internalLookupControl;

            internalLookupControl.Content = DataItemsControl;
            // The grid starts at zero height so it does not show at an unsettled size; it is set
            // back to automatic height once it has loaded.
            DataItemsControl.Height = 0;
        }

        void DataItemsControl_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Each row that is loaded can change the column widths, so the last column is fitted
            // again.
            CalculateLastColumnWidth();
        }

        protected virtual DisplayDataItemsControl CreateDisplayDataItemsControl(
            ControlDescriptor descriptor,
            LookupKindBase kind)
        {
            // The grid is not built as modal, so the columns keep the widths given in the
            // descriptor.
            return UIDescriptableControlHelper.CreateDisplayDataItemsControl(
                descriptor.Columns,
                kind,
                false);
        }

        internal void SetItemsSource(IEnumerable source)
        {
            if (DataItemsControl != null)
            {


                DataItemsControl.ItemsSource = source;
                // on lance le re calcul de la dernière colone
                // quand l'itemsSource change sinon le scroll bar
                if (source != null) CalculateLastColumnWidth();
            }
        }

        protected virtual void OnDataItemsControlLoaded(object sender, RoutedEventArgs e)
        {
            // On controle le bordurage par le ControlTemplate
            this.DataItemsControl.BorderThickness = new Thickness(0);

            this.DataItemsControl.GridLinesVisibility = DataGridGridLinesVisibility.Vertical;
            this.DataItemsControl.CellStyle = Application.Current.FindResource("LookupDataGridCellStyle") as Style;
            this.DataItemsControl.RowStyle = Application.Current.FindResource("LookupDataGridRowStyle") as Style;
            this.DataItemsControl.CanUserAddRows = false;

            // On limite l'affichage à _nbMaxElements
            if (NbMaxElements > 0)
            {
                // For example, with 10 elements the height is 10 × (line height + 4) + 5: 4 extra
                // units per row plus a 5-unit margin.
                DataItemsControl.MaxHeight = NbMaxElements * (ExtendedConst.DefaultGridHeightLine + 4) + 5;
            }

            // On s'apprete à calculer la largeur de la dernière colonne pour que cela soit plus cohérent
            DataItemsControl.Height = double.NaN;
            // The horizontal scroll bar is hidden because the last column is stretched to fill the
            // remaining width.
            DataItemsControl.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Hidden;

            this.CalculateLastColumnWidth();

            // Il faut rafraichir le composant car la lookup va garder l'objet en binding
            // et l'original sera lu dans la liste.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Positionne la lookup sur le premier élément sélectionné
                // Seulement quand la lookup n'est pas en multi-sélection et pas vide
                var lookupModule = this.DataContext as IUILookupModule;
                // Only the first selected key is used, so scrolling applies only to single
                // selection with a key already chosen.
                if (lookupModule != null && lookupModule.SelectedKeys != null && lookupModule.SelectedKeys.Count > 0 && !lookupModule.IsMultiSelection)
                {
                    // on recherche l'élément sélectionné pour le faire apparaître dans la liste
                    foreach (var current in this.DataItemsControl.Items)
                    {
                        var id = lookupModule.ItemToKey(current);
                        if (id != null && id.Equals(lookupModule.SelectedKeys[0]))
                        {
                            DataItemsControl.ScrollIntoView(current);
                            break;
                        }
                    }
                }

                // Si la liste est vide et qu'il n'y a pas de pied, pas d'affichage de la combo
                UILookupKind kind = this.Kind as Lanlavik.Windows.Lookups.UILookupKind;
                var comboBoxDescriptor = kind?.ControlDescriptor as ComboBoxDescriptor;
                // A list whose only row is the new-item placeholder counts as empty too.
                if ((this.DataItemsControl.Items.IsEmpty || this.DataItemsControl.Items[0] == System.Windows.Data.CollectionView.NewItemPlaceholder) &&
                    (comboBoxDescriptor == null || comboBoxDescriptor.FooterPart == null))
                {
                    // With no rows and no footer there is nothing to show, so the lookup is closed
                    // at once.
                    this.CloseAndCommitLookup();
                }
            }),
            System.Windows.Threading.DispatcherPriority.Loaded);
        }

        protected virtual void OnDataItemsControlUnloaded(object sender, RoutedEventArgs e)
        {
        }

        // Calcul la largeur de la dernière colonne en fonction de la largeur du composant
        private DispatcherOperation _calculateLastColumnWidth;

        private DataGridLength? _oldMinWidth = null;
        private int _lastVisibleIndex = 0;

        // Nombre maximal d'éléments à afficher lorsqu'on affiche
        // le tout en modal avec movetoelement.
        private int _nbMaxElements = 10;
        /// <summary>
        /// Stretches the last visible column to fill the grid width, with the vertical scroll bar
        /// taken off. The work is queued at Loaded priority so that it runs after layout has given
        /// the columns their actual widths.
        /// </summary>
        private void CalculateLastColumnWidth()
        {
            // Le calcul n'est relancé que lorsque le précédent est terminé.
            if (_calculateLastColumnWidth == null || _calculateLastColumnWidth.Status == DispatcherOperationStatus.Completed)
            {
                // On restaure la largeur d'origine de la dernière colonne visible
                if (_oldMinWidth.HasValue) DataItemsControl.Columns[_lastVisibleIndex].Width = _oldMinWidth.Value;

                // Width is cleared so the container can size itself to the grid again before it is
                // measured.
                this.Width = double.NaN;

                _calculateLastColumnWidth = this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    var borderThickness = (Thickness)ThemeHelper.FindResource("InternalComboBoxLookupControlBorderThickness");
                    // The container width is the grid width plus the left and right theme borders.
                    this.Width = DataItemsControl.ActualWidth + (borderThickness.Left + borderThickness.Right);
                    // Check if all columns aren't sized with star : should always be the case for ComboBox

                    bool hasStars = false;
                    foreach (DataGridColumn dataColumn in DataItemsControl.Columns)
                    {
                        if (dataColumn.Width.IsStar)
                        {
                            hasStars = true;
                            break;
                        }
                    }

                    // Star-sized columns already share out the space themselves, so a fixed width
                    // is applied only when none of the columns is star-sized.
                    if (!hasStars)
                    {
                        _lastVisibleIndex = DataItemsControl.Columns.Count - 1;
                        //On recherche l'indice de la derniere colonne visible
                        while (_lastVisibleIndex > 0 && DataItemsControl.Columns[_lastVisibleIndex].Visibility != Visibility.Visible)
                        {
                            _lastVisibleIndex--;
                        }

                        // The original width is saved only once, so later passes never overwrite
                        // it with a width this method set itself.
                        if (!_oldMinWidth.HasValue) _oldMinWidth = DataItemsControl.Columns[_lastVisibleIndex].Width;

                        // Positionnement de la dernière colonne            
                        double width = DataItemsControl.ActualWidth;
                        if (DataItemsControl.InternalScrollViewer != null &&
                            DataItemsControl.InternalScrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Visible)
                            width -= ExtendedConst.ScrollBarVerticalWidth;
                        //largeur = largeur - scrollbars
                        for (int i = 0; i < _lastVisibleIndex; i++)
                        {
                            // For example, a grid 300 wide with a 17-wide scroll bar and earlier
                            // columns of 80 and 100 gives a last column of 103. The result can be
                            // negative if the earlier columns are wider than the grid.
                            if (DataItemsControl.Columns[i].Visibility == Visibility.Visible)
                                width -= DataItemsControl.Columns[i].ActualWidth; //soustraction des colonnes visibles
                        }

                        DataItemsControl.Columns[_lastVisibleIndex].Width = width;
                    }
                    else
                    {
                        // we can't calculate the size we ned to re affect the value for next calls!!!!!!!!!!!
                        //so we let the star behaviour for universal ...
                        _oldMinWidth = null;
                        // This index is only read when _oldMinWidth has a value, and that value
                        // was just cleared, so the restore step is skipped while star sizing is in
                        // use.
                        _lastVisibleIndex = -1;
                    }
                }),
                System.Windows.Threading.DispatcherPriority.Loaded);
            }
        }

        // Met à jour la source de la liste globale
        protected virtual void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        //Permet de gérer les actions claviers sur la combobox
        protected virtual void OnDataItemsControlPreviewKeyDown(object sender, KeyEventArgs e)
        {
            var dg = this.DataItemsControl;
            if (dg != null)
            {
                // This flag stops SetDataGridCurrentItem from moving the grid back while the keys
                // change the selection. It is reset in finally so that an exception cannot leave
                // it set.
                this.IsChangingSelectionByVisual = true;
                try
                {
                    switch (e.Key)
                    {
                        case Key.Down:
                            // When nothing is selected (index -1), Down moves to the first row.
                            if (dg.SelectedIndex < dg.Items.Count - 1)
                            {
                                dg.SelectedIndex = dg.SelectedIndex + 1;
                            }
                            // Every navigation key is marked handled, even at the end of the list,
                            // so the key does not reach other controls.
                            e.Handled = true;
                            break;
                        case Key.Up:
                            if (dg.SelectedIndex > 0)
                            {
                                dg.SelectedIndex = dg.SelectedIndex - 1;
                            }
                            e.Handled = true;
                            break;
                        case Key.PageDown:
                            // PageDown moves by NbMaxElements rows, one visible page, and stops at
                            // the last row.
                            if (dg.SelectedIndex < dg.Items.Count - NbMaxElements)
                            {
                                dg.SelectedIndex = dg.SelectedIndex + NbMaxElements;
                            }
                            else
                            {
                                dg.SelectedIndex = dg.Items.Count - 1;
                            }
                            e.Handled = true;
                            break;
                        case Key.PageUp:
                            // When the index is exactly NbMaxElements, PageUp goes to 0, which is
                            // the same row a full page jump would reach.
                            if (dg.SelectedIndex > NbMaxElements)
                            {
                                dg.SelectedIndex = dg.SelectedIndex - NbMaxElements;
                            }
                            else
                            {
                                dg.SelectedIndex = 0;
                            }
                            e.Handled = true;
                            break;
                    }
                }
                finally
                {
                    this.IsChangingSelectionByVisual = false;
                }
            }
        }

        protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            TraceLookup.OnPreviewGotKeyboardFocus_Begin(this);
            try
            {
                // When focus lands inside a row, that row is committed and the normal focus
                // handling is skipped.
                if (!CommitNewSelectedRow(e))
                {
                    base.OnPreviewGotKeyboardFocus(e);
                }
            }
            finally
            {
                TraceLookup.OnPreviewGotKeyboardFocus_End(this);
            }
        }

        // We want to separate the commit to the lookup management to the visual 
        // management beacause we want a close and commit operation to close the
        // lookup visually but to still keep it open to the manager who want some
        // more time to use the lookup operation.
        private bool CommitNewSelectedRow(InputEventArgs e)
        {
            TraceLookup.CommitNewSelectedRow_Begin(this);

            this.IsChangingSelectionByVisual = true;
            try
            {
                DataGridRow row = this.FindRow(e.OriginalSource);
                // row == null can be true if a focus is taken inside the lookup, for examples
                // with the text box or one of the button.
                if (row != null)
                {
                    // Sets explicitely the IsSelected to True because the
                    // SelectionMode of the DadaGrid is CurrentRowInSelection.
                    // This would the DataGrid to update the IsSelected of
                    // the item to be displayed as selected (by default it must
                    // appear as not selected because of CurrentRowInSelection).
                    row.IsSelected = true;

                    // Force the focus to be on the row in the DataGrid, because
                    // we want the focus to be properly displayed in the gui.
                    row.Focus();

                    // Resetting the last key marks the commit as coming from the mouse rather than
                    // the keyboard.
                    if (this.Lookup != null) this.Lookup.LastKey = Key.None;
                    // canClose is false: the commit is sent, but the closing is left to the
                    // manager.
                    this.CloseAndCommitLookup(false);

                    // We handle the event so the default rendition as not to be done.
                    e.Handled = true;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                this.IsChangingSelectionByVisual = false;
                TraceLookup.CommitNewSelectedRow_End(this);
            }
        }

        private DataGridRow FindRow(object source)
        {
            DependencyObject sourceObject = source as DependencyObject;
            DataGridRow row = null;
            // The walk starts at the parent of the source, so the source itself is never checked
            // as the row.
            while (sourceObject != null && row == null)
            {
                sourceObject = VisualTreeHelper.GetParent(sourceObject);
                row = sourceObject as DataGridRow;
            }

            return row;
        }

        protected bool IsChangingSelectionByVisual
        {
            get { return this._isChangingSelectionByVisual; }
            set { this._isChangingSelectionByVisual = value; }
        }

        protected override void SetDataGridCurrentItem()
        {
            if (!this.IsChangingSelectionByVisual)
            {
                var dataGrid = this.DataItemsControl;
                // Because the DataGrid is now part of the UICombo internal presentation,
                // the later is not aware of the user action to select something
                // in the underlying DataGrid. Instead, we perform the action manager side
                // and this calls us back to set the current item in the datagrid.

                if (this.Lookup != null &&
                    this.Lookup.Manager.UncommitedSelectedKeys != null &&
                    this.Lookup.Manager.UncommitedSelectedKeys.Count > 0)
                {
                    object current = this.Lookup.Manager.KeyToItem(
                        this.Lookup.Manager.UncommitedSelectedKeys[0]);

                    if (current != null &&
                        dataGrid.Items.Contains(current))
                    {
                        // The item is made current and not selected, because CurrentRowInSelection
                        // selects the current row.
                        dataGrid.Items.MoveCurrentTo(current);
                        return;
                    }
                }

                // With no pending key, or a key whose item is not in the grid, the selection is
                // cleared.
                dataGrid.SelectedIndex = -1;
            }
        }

        protected internal override bool CloseAndCommitLookup(bool canClose = true)
        {
            TraceLookup.CloseAndCommitLookup_Begin(this);
            try
            {
                return this.SendSelectionToLookup(canClose);
            }
            finally
            {
                TraceLookup.CloseAndCommitLookup_End(this);
            }
        }

        // Recuperation et modification du nombre d'éléments maximum
        protected int NbMaxElements
        {
            get { return _nbMaxElements; }
            set { _nbMaxElements = value; }
        }

        protected internal override LookupUIMode Mode
        {
            get { return LookupUIMode.ComboBox; }
        }

        protected LookupKindBase Kind { get; set; }
        public UIFormatStateManager FormatStateManager
        {
            get
            {
                if (this._formatStateManager == null)
                    this._formatStateManager = new UIFormatStateManager(this);

                return this._formatStateManager;
            }
        }
        private UIFormatStateManager _formatStateManager = null;
        private bool _isChangingSelectionByVisual = false;
    }
}
