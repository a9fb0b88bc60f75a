/*
 * Keeps one ExtendedDataGrid, the slave, in step with a master grid found by element name. Setting
 * MasterDataGrid binds MasterDataGridObject, and that change tears down synchronisation with the
 * old master and sets it up with the new one. MasterDataGridOptions flags, tested through
 * SynchronizeElement, choose which parts follow: scroll offsets, frozen column count, sorting both
 * ways, grouping from master to slave, and current position both ways. Boolean fields on the slave
 * record what is wired and stop handlers from re-entering each other. The file also builds the
 * width multibinding, the over-columns row, caption visibility and alternating row brush.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;

namespace Lanlavik.Windows.Controls
{
	public partial class ExtendedDataGrid : DataGrid, IExtendedWPFToolkitDataGrid, IComponentFunction, ICommandSourceList, IContextMenuInternal
	{
		#region Internal Members

		#region Methods

		/// <summary>
		/// Removes all bindings between columns and <paramref name="slave"/> datagrid.
		/// </summary>
		/// <param name="slave"></param>
		protected internal static void DisableColumnsSynchronization(ExtendedDataGrid slave)
		{
			// A null slave, or one whose column synchronisation is not marked enabled, is left
			// untouched, so repeated calls are harmless.
			if (slave != null && slave._isColumnSynchronisationEnabled)
			{
				for (int i = 0; i < slave.Columns.Count; i++)
				{
					var column = slave.Columns[i];

					// Each column loses the same seven bindings, so whatever set the column up to
					// follow the master stops driving width, visibility, display index, sorting
					// and rights on it.
					BindingOperations.ClearBinding(column, DataGridColumn.WidthProperty);
					BindingOperations.ClearBinding(column, FunctionManager.OverrideVisibilityProperty);
					BindingOperations.ClearBinding(column, InternalDisplayIndexOnColumnProperty);
					BindingOperations.ClearBinding(column, DataGridColumn.SortDirectionProperty);
					BindingOperations.ClearBinding(column, DataGridColumn.SortMemberPathProperty);
					BindingOperations.ClearBinding(column, FunctionManager.OverrideRightTypeProperty);
					BindingOperations.ClearBinding(column, InternalWidthOnColumnProperty);
				}

				// The flag is reset only after every column is unbound, so a later enable can
				// rebuild the bindings from scratch.
				slave._isColumnSynchronisationEnabled = false;
			}
		}

		#endregion Methods

		#endregion Internal Members

		#region Static Members

		#region Methods

		private static void InitializeFrozenColumnCountSynchronization(ExtendedDataGrid master, ExtendedDataGrid slave)
		{
			// Skipped while a current-position change is being mirrored, the same guard the
			// current-item handlers set.
			if (slave != null && master != null && !slave._isSynchronisingCurrentPosition)
			{
				if (slave.SynchronizeElement(MasterDataGridSynchronizationOptions.FrozenColumnCount))
				{
					// Any earlier binding is removed before the new one is set, so the slave is
					// bound to exactly one master's value.
					BindingOperations.ClearBinding(slave, DataGrid.FrozenColumnCountProperty);
					System.Windows.Data.Binding frozenColumnCountBinding = new System.Windows.Data.Binding
					                                       {
						                                       Mode = BindingMode.TwoWay,
						                                       Source = master,
						                                       Path = new PropertyPath(DataGrid.FrozenColumnCountProperty)
					                                       };
					// The binding is two-way, so changing the frozen count on either grid updates
					// the other.
					BindingOperations.SetBinding(slave, DataGrid.FrozenColumnCountProperty, frozenColumnCountBinding);
				}
			}
		}

		private static void DisableFrozenColumnCountSynchronization(ExtendedDataGrid slave)
		{
			// Unlike the initializer this does no null check, so slave must not be null.
			if (!slave._isSynchronisingCurrentPosition)
			{
				BindingOperations.ClearBinding(slave, DataGrid.FrozenColumnCountProperty);
			}
		}

		private static void InitializeScrollSynchronization(ExtendedDataGrid master, ExtendedDataGrid slave)
		{
			if (slave != null && master != null && !slave._isScrollSynchronisationEnabled)
			{
				// The handler is added on the master but its delegate targets the slave, so master
				// scroll events run in the slave's context and move the slave's scroll viewer.
				master.AddHandler(ScrollViewer.ScrollChangedEvent, new RoutedEventHandler(slave.xDataGrid_ScrollChanged));
				slave._isScrollSynchronisationEnabled = true;
			}
		}

		private static void DisableScrollSynchronization(ExtendedDataGrid master, ExtendedDataGrid slave)
		{
			if (slave._isScrollSynchronisationEnabled)
			{
				// A fresh delegate over the same target and method compares equal to the one
				// added, so RemoveHandler detaches the earlier subscription.
				master.RemoveHandler(ScrollViewer.ScrollChangedEvent, new RoutedEventHandler(slave.xDataGrid_ScrollChanged));
				// Clearing the flag lets a later InitializeScrollSynchronization hook the handler
				// again without adding a duplicate.
				slave._isScrollSynchronisationEnabled = false;
			}
		}

		private void xDataGrid_ScrollChanged(object sender, RoutedEventArgs eBase)
		{
			// Here sender is the master grid and this is the slave, because of how the handler was
			// registered.
			ScrollChangedEventArgs e = eBase as ScrollChangedEventArgs;
			ScrollViewer originalScrollViewer = e.OriginalSource as ScrollViewer;
			ExtendedDataGrid dataGrid = sender as ExtendedDataGrid;
			// ScrollChanged bubbles from any nested ScrollViewer, so only events raised by the
			// master's own internal scroll viewer are mirrored; scrolling inside a cell or child
			// control is ignored.
			if (dataGrid != null && dataGrid.InternalScrollViewer == originalScrollViewer)
			{
				if (SynchronizeElement(MasterDataGridSynchronizationOptions.HorizontalScroll))
				{
					// Horizontal and vertical offsets are controlled separately by their own
					// flags; with only HorizontalScroll set, the slave follows sideways scrolling
					// but keeps its own vertical position.
					SynchronizeScrollHorizontalOffset(InternalScrollViewer, originalScrollViewer);
				}
				if (SynchronizeElement(MasterDataGridSynchronizationOptions.VerticalScroll))
				{
					SynchronizeScrollVerticalOffset(InternalScrollViewer, originalScrollViewer);
				}
			}
		}

		private static void SynchronizeScrollHorizontalOffset(ScrollViewer associatedScrollViewer, ScrollViewer masterScrollViewer)
		{
			if (associatedScrollViewer != null && masterScrollViewer != null)
			{
				associatedScrollViewer.ScrollToHorizontalOffset(masterScrollViewer.HorizontalOffset);
			}
		}

		private static void SynchronizeScrollVerticalOffset(ScrollViewer associatedScrollViewer, ScrollViewer masterScrollViewer)
		{
			if (associatedScrollViewer != null && masterScrollViewer != null)
			{
				associatedScrollViewer.ScrollToVerticalOffset(masterScrollViewer.VerticalOffset);
			}
		}

		private void InitializeItemsSourceListening()
		{
			// The slave watches its master's ItemsSourceChanged so the whole collection-view link
			// can be rebuilt when the master's data changes.
			MasterDataGridObject.ItemsSourceChanged += MasterDataGrid_ItemsSourceChanged;
			_isCollectionViewSynchronisationEnabled = true;
		}

		private void MasterDataGrid_ItemsSourceChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Disable unsubscribes ItemsSourceChanged as well, and Initialize subscribes it again
			// through InitializeItemsSourceListening, so the handler never stacks up across source
			// changes.
			DisableCollectionViewSynchronization(MasterDataGridObject);
			InitializeCollectionViewSynchronisation(MasterDataGridObject);
		}

		private void InitializeCollectionViewSynchronisation(ExtendedDataGrid master)
		{
			if (master != null)
			{
				if (SynchronizeElement(MasterDataGridSynchronizationOptions.SortColumns))
				{
					// The slave's sort list is first replaced by copies of the master's, then both
					// lists are watched, so later sort changes flow in either direction.
					Items.SortDescriptions.Clear();
					CloneSortDescriptionCollection(master.Items.SortDescriptions, Items.SortDescriptions);
					((INotifyCollectionChanged)master.Items.SortDescriptions).CollectionChanged += SortDescriptions_CollectionChanged;
					((INotifyCollectionChanged)Items.SortDescriptions).CollectionChanged += slaveSortDescriptions_CollectionChanged;
				}

				if (SynchronizeElement(MasterDataGridSynchronizationOptions.GroupColumns))
				{
					// Grouping is copied and then followed one way only; group changes made on the
					// slave are not pushed back to the master.
					Items.GroupDescriptions.Clear();
					CloneGroupDescriptionCollection(master.Items.GroupDescriptions, Items.GroupDescriptions);
					master.Items.GroupDescriptions.CollectionChanged += AssociatedGroupDescriptions_CollectionChanged;
				}

				if (SynchronizeElement(MasterDataGridSynchronizationOptions.CurrentIndex))
				{
					IListViewInternal masterView = master.ItemsSource as IListViewInternal;
					IListViewInternal slaveView = ItemsSource as IListViewInternal;
					// Current-position sync needs both ItemsSources to be IListViewInternal;
					// otherwise nothing is wired for it even when the CurrentIndex option is set.
					if (masterView != null && slaveView != null)
					{
						INotifyPropertyChanged masterViewAsINotifyPropertyChanged = masterView;
						masterViewAsINotifyPropertyChanged.PropertyChanged += masterCollectionViewAsINotifyPropertyChanged_PropertyChanged;
						INotifyPropertyChanged slaveViewAsINotifyPropertyChanged = slaveView;
						slaveViewAsINotifyPropertyChanged.PropertyChanged += slaveCollectionViewAsINotifyPropertyChanged_PropertyChanged;
					}
				}

				InitializeItemsSourceListening();

				_isCollectionViewSynchronisationEnabled = true;
			}
		}

		/// <summary>
		/// Mirrors the master's current position onto the slave by index, not by item.
		/// </summary>
		private void masterCollectionViewAsINotifyPropertyChanged_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (string.Equals(e.PropertyName, "CurrentItem", StringComparison.Ordinal))
			{
				if (!_isSynchronisingCurrentPosition)
				{
					// The flag blocks the echo: moving the slave raises its own CurrentItem
					// change, and the slave-side handler sees the flag and returns.
					_isSynchronisingCurrentPosition = true;
					IListViewInternal masterView = MasterDataGridObject.ItemsSource as IListViewInternal;
					IListViewInternal slaveView = ItemsSource as IListViewInternal;
					IList secondayCollectionView = ItemsSource as IList;
					// Example: if the master's current position is 5 and the slave list holds 3
					// items, 5 < 3 fails and the slave keeps its position.
					if (secondayCollectionView != null && masterView.CurrentPosition < secondayCollectionView.Count)
					{
						slaveView.MoveCurrentToPosition(masterView.CurrentPosition);
					}

					_isSynchronisingCurrentPosition = false;
				}
			}
		}

		/// <summary>
		/// The reverse of the master handler: a current-row change on the slave moves the master to
		/// the same index, under the same guard.
		/// </summary>
		private void slaveCollectionViewAsINotifyPropertyChanged_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (string.Equals(e.PropertyName, "CurrentItem", StringComparison.Ordinal))
			{
				if (!_isSynchronisingCurrentPosition)
				{
					_isSynchronisingCurrentPosition = true;
					IListViewInternal masterView = MasterDataGridObject.ItemsSource as IListViewInternal;
					IListViewInternal slaveView = ItemsSource as IListViewInternal;
					IList mainCollectionView = MasterDataGridObject.ItemsSource as IList;
					// Both views are assumed non-null here because the handler is only attached
					// after that check at setup.
					if (mainCollectionView != null && slaveView.CurrentPosition < mainCollectionView.Count)
					{
						masterView.MoveCurrentToPosition(slaveView.CurrentPosition);
					}

					_isSynchronisingCurrentPosition = false;
				}
			}
		}

		/// <summary>
		/// Sort entries are matched by PropertyName alone. Reset clears the target, Remove drops
		/// the first entry with each removed name, and Add appends a copy only when no entry of
		/// that name exists. Replace and Move actions are not handled.
		/// </summary>
		private static void ApplySortDescriptionsCollectionChangedToDataGrid(NotifyCollectionChangedEventArgs e, ExtendedDataGrid grid)
		{
			if (grid == null)
			{
				// The target grid is null when the slave has no master object, as in the
				// slave-to-master direction after the master is gone.
				throw new InvalidOperationException("Collection view was lost");
			}

			if (e.Action == NotifyCollectionChangedAction.Reset)
			{
				grid.Items.SortDescriptions.Clear();
			}

			if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
			{
				foreach (SortDescription sortDescription in e.OldItems)
				{
					for (int i = 0; i < grid.Items.SortDescriptions.Count; i++)
					{
						if (string.Equals(grid.Items.SortDescriptions[i].PropertyName, sortDescription.PropertyName))
						{
							grid.Items.SortDescriptions.RemoveAt(i);
							// Only the first match is removed for each old item, which is enough
							// because Add never lets two entries with one name in.
							break;
						}
					}
				}
			}

			if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
			{
				foreach (SortDescription sortDescription in e.NewItems)
				{
					bool exist = false;
					for (int i = 0; i < grid.Items.SortDescriptions.Count; i++)
					{
						if (string.Equals(grid.Items.SortDescriptions[i].PropertyName, sortDescription.PropertyName))
						{
							// Example: if the master adds Name ascending while the target already
							// sorts by Name descending, the entry counts as existing and the
							// target keeps its descending sort.
							exist = true;
							break;
						}
					}
					if (!exist)
					{
						// New entries go to the end of the target list, whatever index they had in
						// the source.
						grid.Items.SortDescriptions.Add(CloneSortDescription(sortDescription));
					}
				}
			}
		}

		private void slaveSortDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// One flag serves both directions: applying a change to the other grid raises that
			// grid's CollectionChanged, which is sent back here and must be skipped.
			if (!_isSynchronisingSortDescriptions)
			{
				_isSynchronisingSortDescriptions = true;
				ApplySortDescriptionsCollectionChangedToDataGrid(e, MasterDataGridObject);
				_isSynchronisingSortDescriptions = false;
			}
		}

		private void SortDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (!_isSynchronisingSortDescriptions)
			{
				_isSynchronisingSortDescriptions = true;
				// Master changes are applied to this slave grid.
				ApplySortDescriptionsCollectionChangedToDataGrid(e, this);
				_isSynchronisingSortDescriptions = false;
			}
		}

		/// <summary>
		/// Follows master group changes onto the slave, using only PropertyGroupDescription entries
		/// matched by PropertyName, with the same Reset, Remove and Add rules as the sort handler.
		/// </summary>
		private void AssociatedGroupDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Reset)
			{
				Items.GroupDescriptions.Clear();
			}

			if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
			{
				foreach (GroupDescription groupDescription in e.OldItems)
				{
					PropertyGroupDescription oldGroupDescription = groupDescription as PropertyGroupDescription;
					if (oldGroupDescription != null)
					{
						for (int i = 0; i < Items.GroupDescriptions.Count; i++)
						{
							PropertyGroupDescription propertyGroupDescriptionToRemove = Items.GroupDescriptions[i] as PropertyGroupDescription;
							if (propertyGroupDescriptionToRemove != null && string.Equals(propertyGroupDescriptionToRemove.PropertyName, oldGroupDescription.PropertyName))
							{
								Items.GroupDescriptions.RemoveAt(i);
								break;
							}
						}
					}
				}
			}

			if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
			{
				foreach (GroupDescription newGroupDescription in e.NewItems)
				{
					PropertyGroupDescription newPropertyGroupDescription = newGroupDescription as PropertyGroupDescription;
					if (newPropertyGroupDescription != null)
					{
						bool exist = false;
						for (int i = 0; i < Items.GroupDescriptions.Count; i++)
						{
							PropertyGroupDescription existingPropertyGroupDescription = Items.GroupDescriptions[i] as PropertyGroupDescription;
							if (string.Equals(existingPropertyGroupDescription.PropertyName, newPropertyGroupDescription.PropertyName))
							{
								exist = true;
								break;
							}
						}
						if (!exist)
						{
							// The added entry is a copy, so the two grids never share a group
							// description object.
							Items.GroupDescriptions.Add(CloneGroupDescription(newGroupDescription));
						}
					}
				}
			}
		}

		private void DisableCollectionViewSynchronization(ExtendedDataGrid master)
		{
			if (_isCollectionViewSynchronisationEnabled)
			{
				// The flag is cleared first so the unhooking below runs once even if this is
				// called again.
				_isCollectionViewSynchronisationEnabled = false;
				IListViewInternal masterView = master.ItemsSource as IListViewInternal;
				IListViewInternal slaveView = ItemsSource as IListViewInternal;
				// Sort and group handlers are always unhooked; current-row handlers only when the
				// master's source is IListViewInternal.
				((INotifyCollectionChanged)master.Items.SortDescriptions).CollectionChanged -= SortDescriptions_CollectionChanged;
				master.Items.GroupDescriptions.CollectionChanged -= AssociatedGroupDescriptions_CollectionChanged;
				// The views are read from the grids' current ItemsSource values.
				if (masterView != null)
				{
					INotifyPropertyChanged masterViewAsINotifyPropertyChanged = masterView;
					if (masterViewAsINotifyPropertyChanged != null)
					{
						masterViewAsINotifyPropertyChanged.PropertyChanged -= masterCollectionViewAsINotifyPropertyChanged_PropertyChanged;
					}
					INotifyPropertyChanged slaveViewAsINotifyPropertyChanged = slaveView;
					if (slaveViewAsINotifyPropertyChanged != null)
					{
						slaveViewAsINotifyPropertyChanged.PropertyChanged -= slaveCollectionViewAsINotifyPropertyChanged_PropertyChanged;
					}
				}
				((INotifyCollectionChanged)Items.SortDescriptions).CollectionChanged -= slaveSortDescriptions_CollectionChanged;
				// Dropping this subscription means the link stays off until
				// InitializeCollectionViewSynchronisation runs again.
				master.ItemsSourceChanged -= MasterDataGrid_ItemsSourceChanged;
			}
		}

		private static SortDescription CloneSortDescription(SortDescription masterSortDescription)
		{
			// A new SortDescription with the same name and direction, so the grids never share
			// entries.
			return new SortDescription(masterSortDescription.PropertyName, masterSortDescription.Direction);
		}

		private static void CloneSortDescriptionCollection(SortDescriptionCollection masterCollection, SortDescriptionCollection slaveCollection)
		{
			if (masterCollection == null)
			{
				throw new ArgumentNullException("masterCollection");
			}

			if (slaveCollection == null)
			{
				throw new ArgumentNullException("slaveCollection");
			}

			// Entries are appended in master order after whatever the slave list already holds;
			// the caller clears it first.
			foreach (SortDescription sortDescription in masterCollection)
			{
				slaveCollection.Add(CloneSortDescription(sortDescription));
			}
		}

		private static GroupDescription CloneGroupDescription(GroupDescription masterGroupDescription)
		{
			if (masterGroupDescription == null)
			{
				throw new ArgumentNullException("masterGroupDescription");
			}

			ExtendedPropertyGroupDescription extendedMasterGroupDescription = masterGroupDescription as ExtendedPropertyGroupDescription;
			if (extendedMasterGroupDescription != null)
			{
				// Both supported kinds are copied into a plain PropertyGroupDescription with name,
				// converter and string comparison; any other group description type yields null.
				return new PropertyGroupDescription(extendedMasterGroupDescription.PropertyName, extendedMasterGroupDescription.Converter, extendedMasterGroupDescription.StringComparison);
			}

			PropertyGroupDescription basicMasterGroupDescription = masterGroupDescription as PropertyGroupDescription;
			if (basicMasterGroupDescription != null)
			{
				return new PropertyGroupDescription(basicMasterGroupDescription.PropertyName, basicMasterGroupDescription.Converter, basicMasterGroupDescription.StringComparison);
			}

			return null;
		}

		private static void CloneGroupDescriptionCollection(ObservableCollection<GroupDescription> masterCollection, ObservableCollection<GroupDescription> slaveCollection)
		{
			if (masterCollection == null)
			{
				throw new ArgumentNullException("masterCollection");
			}

			if (slaveCollection == null)
			{
				throw new ArgumentNullException("slaveCollection");
			}

			foreach (GroupDescription groupDescription in masterCollection)
			{
				// Every master entry is cloned in order.
				slaveCollection.Add(CloneGroupDescription(groupDescription));
			}
		}

		#endregion Methods

		#endregion Static Members

		#region IExtendedWPFToolkitDataGrid Members

		#region Methods
		/// <summary>
		/// Binds this grid's Width to all columns through one multibinding, so the converter
		/// recomputes the width whenever any column's actual width or visibility changes.
		/// </summary>
		internal void CreateWidthBindingOnAllColumns()
		{
			// The old multibinding is cleared first so rebuilding after a column change replaces
			// it instead of keeping stale column sources.
			BindingOperations.ClearBinding(this, FrameworkElement.WidthProperty);

			MultiBinding allBindigs = new MultiBinding();
			allBindigs.Converter = new ExtendedDataGridSynchronizationWidthWithColspanConverter();
			// The converter gets the grid itself as the second element of its parameter array.
			allBindigs.ConverterParameter = new object[] {null, this};

			foreach (DataGridColumn existingColumn in Columns)
			{
				// Each column adds three bindings in a fixed order, ActualWidth, Visibility and
				// the column object, so the converter reads values in triples; two columns give
				// six values.
				allBindigs.Bindings.Add(new System.Windows.Data.Binding()
										{
											Source = existingColumn,
											Path = new PropertyPath(DataGridColumn.ActualWidthProperty)
										});
				allBindigs.Bindings.Add(new System.Windows.Data.Binding()
										{
											Source = existingColumn,
											Path = new PropertyPath(DataGridColumn.VisibilityProperty)
										});
				allBindigs.Bindings.Add(new System.Windows.Data.Binding()
										{
											Source = existingColumn,
										});
			}
			BindingOperations.SetBinding(this, FrameworkElement.WidthProperty, allBindigs);
		}

		private void InitializeFootersHeaders()
		{
			// Runs once, only after the column display-index map is ready, and never re-entrantly
			// while already initializing.
			if (!_isInitializedFootersHeaders && !_isInitializingFootersHeaders && InternalColumns.DisplayIndexMapInitialized)
			{
				_isInitializingFootersHeaders = true;
				try
				{
					if (HeaderDescription != null)
					{
						HeaderDescription.DataGridOwner = this;
					}
					if (FooterDescription != null)
					{
						FooterDescription.DataGridOwner = this;
					}
					InitializeOverColumns();
					// Set only after InitializeOverColumns succeeds, so if it throws the next call
					// tries again.
					_isInitializedFootersHeaders = true;
				}
				finally
				{
					// The in-progress flag is always released, even on an exception, so the method
					// is not blocked for good.
					_isInitializingFootersHeaders = false;
				}
			}
		}

		/// <summary>
		/// The over-columns row exists only while there are column groups: an existing row is kept,
		/// one is created when groups appear, and it is dropped when none are left.
		/// </summary>
		private void InitializeOverColumns()
		{
			if (ColumnGroups.Count > 0)
			{
				if (OverColumnsContent == null)
				{
					OverColumnsContent = new InternalExtendedDataGridOverColumnsRow()
										 {
											 Visibility = System.Windows.Visibility.Visible,
											 DataGridOwner = this,
											 Name = "PART_OverColumns",
										 };
				}
			}
			else
			{
				OverColumnsContent = null;
			}
		}

		internal void NotifyColumnGroupCollectionChanged()
		{
			InitializeOverColumns();
			if (OverColumnsContent != null)
			{
				// Refresh runs only when a row exists after the group count was re-checked.
				OverColumnsContent.RefreshLine();
			}
		}
		#endregion Methods

		#endregion IExtendedWPFToolkitDataGrid Members

		#region Dependency properties

		#region Captions (attached propety)
		public ObservableCollection<CaptionItem> Captions
		{
			get
			{
				// The caption list is created lazily on first read, and its change handler is
				// attached at the same moment so no change goes unseen.
				if (_captions == null)
				{
					_captions = new ObservableCollection<CaptionItem>();
					_captions.CollectionChanged += _captions_CollectionChanged;
				}

				return _captions;
			}
		}

		private void _captions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Re-coercing lets IsCaptionVisible follow captions being added or removed without a
			// new value being set.
			CoerceValue(IsCaptionVisibleProperty);
		}
		#endregion

		#region IsCaptionVisible (attached propety)
		public bool? IsCaptionVisible
		{
			get { return (bool?)GetValue(IsCaptionVisibleProperty); }
			set { SetValue(IsCaptionVisibleProperty, value); }
		}

		private static void IsCaptionVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			//	A changé comme pour la grille Extended on met à jour les internal action
			ExtendedDataGrid grid = (ExtendedDataGrid)d;
			// Rebuilding the internal actions keeps them in line with the new caption visibility.
			grid.BuildInternalActions();
		}

		private static object IsCaptionVisiblePropertyCoerce(DependencyObject sender, object baseValue)
		{
			bool? baseVar = (bool?)baseValue;
			// An explicit false always wins; null or true is replaced by whether any caption item
			// is visible.
			if (baseVar.HasValue && !baseVar.Value)
			{
				return false;
			}
			else
			{
				// On regarde parmi les enfants s'il y a des choses visibles
				baseVar = false;
				ExtendedDataGrid grid = sender as ExtendedDataGrid;
				foreach (var item in grid.Captions)
				{
					if (item.IsCaptionVisible)
					{
						// Example: a value of true with no captions, or with only hidden ones,
						// coerces to false; one visible caption makes it true.
						baseVar = true;
						break;
					}
				}
				return baseVar;
			}
		}
		#endregion IsCaptionVisible (attached propety)

		#region DisplayAlternatingRow (attached propety)
		public bool DisplayAlternatingRow
		{
			get { return (bool)GetValue(DisplayAlternatingRowProperty); }
			set { SetValue(DisplayAlternatingRowProperty, value); }
		}

		private static void DisplayAlternatingRow_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			ExtendedDataGrid grid = (ExtendedDataGrid)sender;
			bool newValue = (bool)e.NewValue;
			if (newValue)
			{
				// The brush is read from the application resources by key each time the option is
				// switched on.
				grid.AlternatingRowBackground = (Brush)Application.Current.Resources["LinearGradientBrush38"];
			}
			else
			{
				grid.AlternatingRowBackground = null;
			}

		}
		#endregion DisplayAlternatingRow (attached propety)
        
		#region MasterDataGrid

		#region MasterDataGrid DependencyProperty
		public string MasterDataGrid
		{
			get
			{
				var value = GetValue(MasterDataGridProperty);
				return (string)value;
			}
			set { SetValue(MasterDataGridProperty, value); }
		}

		private static void MasterDataGridPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			ExtendedDataGrid dataGrid = (ExtendedDataGrid)sender;
			// The previous lookup is cleared first, so changing or emptying the name detaches the
			// old master through MasterDataGridObject's change handler.
			BindingOperations.ClearBinding(dataGrid, MasterDataGridObjectProperty);

			string nameToLookFor = e.NewValue as string;
			if (!string.IsNullOrEmpty(nameToLookFor))
			{
				// An ElementName binding resolves the master by name in this grid's name scope.
				System.Windows.Data.Binding bindingOfMasterDataGrid = new System.Windows.Data.Binding()
				{
					ElementName = nameToLookFor
				};
				BindingOperations.SetBinding(dataGrid, MasterDataGridObjectProperty, bindingOfMasterDataGrid);
			}
		}

		internal static System.Double GetComplementWidthForDataGridSynchronizedWithLowestGroup(ExtendedDataGrid dataGrid)
		{
			System.Double complementSize = 0.0;

			// --- Si synchronisation entre 2 GD - Synchronisation avec GD parent "PART_HeaderFooterGroup" 
			// Marge Groupes                                  
			ExtendedDataGrid mainGrid = dataGrid.MasterDataGridObject;
			if (mainGrid != null)
			{
				// Each group level the master has beyond this grid adds 20 units; example: master
				// 3 groups, slave 1, gives 40. Equal or fewer groups add nothing.
				int remainingGroup = mainGrid.Items.GroupDescriptions.Count - dataGrid.Items.GroupDescriptions.Count;
				if (remainingGroup > 0)
				{
					complementSize = remainingGroup * 20;
				}
				// Marge Checkbox
				if (dataGrid.SelectionMode < mainGrid.SelectionMode)
				{
					// The check box width is added when this grid's SelectionMode has a lower enum
					// value than the master's.
					complementSize += RowHeaderWidthCheckBoxColumn;
				}
			}

			return complementSize;
		}

		#endregion

		#region MasterDataGridObject Extended Dependency Property
		internal ExtendedDataGrid MasterDataGridObject
		{
			get
			{
				var value = GetValue(MasterDataGridObjectProperty);
				return (ExtendedDataGrid)value;
			}
			set { SetValue(MasterDataGridObjectProperty, value); }
		}

		private static void MasterDataGridObjectPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			ExtendedDataGrid dataGrid = (ExtendedDataGrid)sender;
			ExtendedDataGrid oldGrid = e.OldValue as ExtendedDataGrid;
			ExtendedDataGrid newGrid = e.NewValue as ExtendedDataGrid;
			if (oldGrid != null)
			{
				// The old master is unlinked before the new one is linked, so the slave is never
				// synchronised with two masters.
				dataGrid.DisableSynchronisation(oldGrid);
				dataGrid.Items.GroupDescriptions.CollectionChanged -= dataGrid.MasterDataGrid_GroupDescription_CollectionChanged;
				oldGrid.Items.GroupDescriptions.CollectionChanged -= oldGrid.MasterDataGrid_GroupDescription_CollectionChanged;
			}
			if (newGrid != null)
			{
				dataGrid.InitializeSynchronisation();
				// Each grid's own group collection is wired to that grid's own handler, on the
				// master as well as the slave.
				newGrid.Items.GroupDescriptions.CollectionChanged += newGrid.MasterDataGrid_GroupDescription_CollectionChanged;
				dataGrid.Items.GroupDescriptions.CollectionChanged += dataGrid.MasterDataGrid_GroupDescription_CollectionChanged;
			}

			// Re-coerced because the row header width can depend on the master.
			dataGrid.CoerceValue(RowHeaderWidthProperty);
		}
		#endregion

		#region MasterDataGridOptions Dependency Property
		public MasterDataGridSynchronizationOptions MasterDataGridOptions
		{
			get
			{
				var value = GetValue(MasterDataGridOptionsProperty);
				return (MasterDataGridSynchronizationOptions)value;
			}
			set { SetValue(MasterDataGridOptionsProperty, value); }
		}

		public bool SynchronizeElement(MasterDataGridSynchronizationOptions element)
		{
			// All bits of element must be set; example: options HorizontalScroll|VerticalScroll
			// pass for HorizontalScroll alone, but a combined request needs every flag. A zero
			// element always passes.
			return (MasterDataGridOptions & element) == element;
		}
		#endregion

		#region InternalWidthOnColumn Extended Dependency Property
		private static double? GetInternalWidthOnColumn(DependencyObject obj)
		{
			return (double)obj.GetValue(InternalWidthOnColumnProperty);
		}

		private static void SetInternalWidthOnColumn(DependencyObject obj, double? value)
		{
			obj.SetValue(InternalWidthOnColumnProperty, value);
		}

		private static void InternalWidthOnColumnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			double? newValue = (double?)e.NewValue;
			// Null or NaN is ignored, so clearing the bound value leaves the column's current
			// width in place.
			if (e.NewValue != null && !double.IsNaN(newValue.Value))
			{
				((DataGridColumn)sender).Width = newValue.Value;
			}
		}
		#endregion

		#region InternalDisplayIndexOnColumn Extended Dependency Property
		private static int GetInternalDisplayIndexOnColumn(DependencyObject obj)
		{
			return (int)obj.GetValue(InternalDisplayIndexOnColumnProperty);
		}

		private static void SetInternalDisplayIndexOnColumn(DependencyObject obj, int value)
		{
			obj.SetValue(InternalDisplayIndexOnColumnProperty, value);
		}

		private static void InternalDisplayIndexOnColumnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			// Negative indexes are ignored, so only valid display positions reach the column.
			if (e.NewValue != null && (int)e.NewValue >= 0)
			{
				((DataGridColumn)sender).DisplayIndex = (int)e.NewValue;
			}
		}
		#endregion

		#region MasterDataGridFirstColumnDelta Dependency Property
		internal double MasterDataGridFirstColumnDelta
		{
			get
			{
				var value = GetValue(MasterDataGridFirstColumnDeltaProperty);
				return (double)value;
			}
			set { SetValue(MasterDataGridFirstColumnDeltaProperty, value); }
		}

		#endregion MasterDataGridFirstColumnDelta Dependency Property

		#endregion

		#region ColumnSpan
		public static int GetColumnSpan(DependencyObject obj)
		{
			return (int)obj.GetValue(ColumnSpanProperty);
		}
		#endregion
		#endregion Dependency properties
	}
}
