using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Microsoft.Windows.Controls;

using Lanlavik.Windows;
using Lanlavik.Windows.Themes;

using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
using DataGridColumnEventArgs = Microsoft.Windows.Controls.DataGridColumnEventArgs;
using DataGridColumnReorderingEventArgs = Microsoft.Windows.Controls.DataGridColumnReorderingEventArgs;
using DataGridHeadersVisibility = Microsoft.Windows.Controls.DataGridHeadersVisibility;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// This class represents the internal over columns row datagrid
	/// </summary>
	public class InternalExtendedDataGridOverColumnsRow : ExtendedDataGrid
	{
		/// <summary>
		/// Inner class "over column" representing the datagrid column's group spanned
		/// </summary>
		private class InternalOverColumnColumnInformation
		{
			/// <summary>
			/// Class constructor
			/// </summary>
			public InternalOverColumnColumnInformation()
			{
				// A null group marks a spanned (ungrouped) entry; every entry starts covering
				// exactly one owner column and an unassigned index of -1.
				this.Group = null;
				this.ColumnSpan = 1;
				this.SpanColumnIndex = -1;
			}


			/// <summary>
			/// Gets or sets the current group
			/// </summary>
			public ExtendedDataGridColumnGroup Group { get; set; }


			/// <summary>
			/// Checks if columns has spanned columns
			/// </summary>
			public bool IsSpannedColumn
			{
				// IsSpannedColumn and IsGroupColumn are exact opposites, so every entry is one or
				// the other.
				get { return (Group == null); }
			}


			/// <summary>
			/// Checks if columns has group columns
			/// </summary>
			public bool IsGroupColumn
			{
				get { return (Group != null); }
			}


			/// <summary>
			/// Gets or sets the span of the current column
			/// </summary>
			public int ColumnSpan { get; set; }


			/// <summary>
			/// Gets or sets the index of the span column
			/// </summary>
			public int SpanColumnIndex { get; set; }
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="InternalExtendedDataGridOverColumnsRow"/> class.
		/// </summary>
		static InternalExtendedDataGridOverColumnsRow()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(InternalExtendedDataGridOverColumnsRow), new FrameworkPropertyMetadata(typeof(InternalExtendedDataGridOverColumnsRow)));
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="InternalExtendedDataGridOverColumnsRow"/> class
		/// </summary>
		public InternalExtendedDataGridOverColumnsRow()
		{
			_spannedColumns = new List<ExtendedDataGridSectionColumn>();
			_groupsColumns = new Dictionary<ExtendedDataGridColumnGroup, ExtendedDataGridSectionColumn>();
		}


		/// <summary>
		/// Stores the spanned datagrid columns list
		/// </summary>
		private readonly List<ExtendedDataGridSectionColumn> _spannedColumns;
		/// <summary>
		/// Stores the spanned datagrid columns list
		/// </summary>
		private List<ExtendedDataGridSectionColumn> SpannedColumns
		{
			get { return _spannedColumns; }
		}


		/// <summary>
		/// Stores the group datagrid columns and thoses groups association
		/// </summary>
		private readonly Dictionary<ExtendedDataGridColumnGroup, ExtendedDataGridSectionColumn> _groupsColumns;
		/// <summary>
		/// Stores the group datagrid columns and thoses groups association
		/// </summary>
		private Dictionary<ExtendedDataGridColumnGroup, ExtendedDataGridSectionColumn> GroupColumns
		{
			get { return _groupsColumns; }
		}


		/// <summary>
		/// Stores the referenced ExtendedDataGrid object
		/// </summary>
		private ExtendedDataGrid _dataGridOwner;
		/// <summary>
		/// Gets or sets the grid which contains this line
		/// </summary>
		protected internal ExtendedDataGrid DataGridOwner
		{
			get { return _dataGridOwner; }
			internal set
			{
				if (_dataGridOwner != value)
				{
					_dataGridOwner = value;
					// The line is rebuilt and re-subscribed whenever a different owner is
					// assigned, so the owner must be non-null by the time it is set.
					InitializeLine();
				}
			}
		}


		/// <summary>
		/// Stores the original "display index" order of the column that's in reordering
		/// </summary>
		private int _reorderingColumnOriginalDisplayIndex;


        /// <summary>
        /// Forces recreating this line columns considering the <see cref="DataGridOwner"/> association
        /// </summary>
	    internal void RefreshLine()
	    {
            // Synchronization is detached before the columns are cleared so the owner does not
            // react to a half-built line, and it is attached again only after CreateColumns has
            // finished.
            DisableColumnsSynchronization(this);

	        this.Columns.Clear();
            // Group columns are keyed by group, so this map must be cleared together with Columns
            // or CreateGroupDataGridColumn would skip every group it already knows.
            this.GroupColumns.Clear();

            this.CreateColumns();

            InitializeColumnsSynchronization(this.DataGridOwner, this);
	    }


		/// <summary>
		/// Initializes this summary line
		/// </summary>
		protected internal virtual void InitializeLine()
		{
			// The resource context is taken from the owner only when this line has none of its
			// own, so an explicitly set context is kept.
			if (string.IsNullOrEmpty(LocalizedResourceManager.GetResourceContext(this)) && (DataGridOwner != null))
			{
				LocalizedResourceManager.SetResourceContext(this, LocalizedResourceManager.GetResourceContext(this.DataGridOwner));
				LocalizedResourceManager.RefreshResourceStringFrom(this, "Header");
			}

			CreateColumns();

			MasterDataGridObject = this.DataGridOwner;
			MasterDataGridOptions = MasterDataGridSynchronizationOptions.ColumnsWidth | 
									MasterDataGridSynchronizationOptions.ColumnsVisibility |
									MasterDataGridSynchronizationOptions.HorizontalScroll;

			HeadersVisibility = DataGridHeadersVisibility.None;

			HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
			VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;

			// A single placeholder item gives the grid exactly one row in which to show the header
			// cells.
			var internalItems = new List<object> { new object() };
			ItemsSource = internalItems;

			DataGridOwner.ColumnReordering += this.DataGridOwner_ColumnReordering;
			DataGridOwner.ColumnReordered += this.DataGridOwner_ColumnReordered;
            // Any add, remove or move in the owner's column collection rebuilds the whole header
            // band.
            DataGridOwner.Columns.CollectionChanged += this.Columns_CollectionChanged;
		}

	    private void Columns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
	    {
	        RefreshLine();
	    }


		/// <summary>
		/// Creates the datagrid columns and setup their span and content
		/// </summary>
		private void CreateColumns()
		{
			int currentColumnSpan = 0;
			int frozenColumnCount = 0;

			// CalculateColumns returns null when two columns share a display index, so nothing
			// is built while a move is still in progress.
			var columnsInformation = CalculateColumns();
			if (columnsInformation == null)
				return;
			for (int counter = 0; counter <= columnsInformation.Count - 1; counter++)
			{
				InternalOverColumnColumnInformation overColumnColInformation = columnsInformation[counter];

				// Frozen owner columns are converted to header columns by summing spans: with
				// owner FrozenColumnCount 3 and spans 2, 2, the sum reaches 4 at the second entry,
				// so 2 header columns are frozen.
				if ((DataGridOwner.FrozenColumnCount > 0) && (frozenColumnCount == 0))
				{
					currentColumnSpan += overColumnColInformation.ColumnSpan;
					if (currentColumnSpan >= DataGridOwner.FrozenColumnCount)
						frozenColumnCount = counter + 1;
				}

				if (overColumnColInformation.IsSpannedColumn)
				{
					CreateSpannedDataGridColumn(overColumnColInformation.SpanColumnIndex, overColumnColInformation.ColumnSpan);
				}
				else if (overColumnColInformation.IsGroupColumn)
				{
					CreateGroupDataGridColumn(overColumnColInformation.Group, overColumnColInformation.SpanColumnIndex,
											  overColumnColInformation.ColumnSpan);
				}
			}

			FrozenColumnCount = frozenColumnCount;
		}


		/// <summary>
		/// Executes when the datagridcolumns are reordering
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">The event</param>
		private void DataGridOwner_ColumnReordering(object sender, DataGridColumnReorderingEventArgs e)
		{
			// The display index is captured before the move so that a refused move can be put
			// back.
			_reorderingColumnOriginalDisplayIndex = e.Column.DisplayIndex;
		}


		/// <summary>
		/// Executes when the datagridcolumns are reordered
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">The event</param>
		private void DataGridOwner_ColumnReordered(object sender, DataGridColumnEventArgs e)
		{
			DataGridColumn previousDataGridColumn = null;
			// The column on the left is searched excluding the moved column itself, because during
			// a move two columns can briefly share the same display index.
			previousDataGridColumn = DataGridOwner.Columns.Where(c => (c.DisplayIndex == (e.Column.DisplayIndex - 1)) && (c != e.Column)).FirstOrDefault();

			DataGridColumn nextColumn = null;
			nextColumn = DataGridOwner.Columns.Where(c => c.DisplayIndex == (e.Column.DisplayIndex + 1)).FirstOrDefault();
			ColumnDatas draggedColumnDatas = ColumnDatasHelper.GetColumnDatasForDraggedColumn(DataGridOwner, e.Column, previousDataGridColumn, nextColumn);

			ColumnDatas previousColumnDatas = previousDataGridColumn != null ? ColumnDatasFactory.CreateColumnDatasBasedOnDataGridColumn(previousDataGridColumn) : null;
			ColumnDatas nextColumnDatas = nextColumn != null ? ColumnDatasFactory.CreateColumnDatasBasedOnDataGridColumn(nextColumn) : null;

			bool isReorderingPossible = ColumnDatasHelper.CheckIfColumnMoveIsPossible(DataGridOwner, draggedColumnDatas, previousColumnDatas, nextColumnDatas);

			if (!isReorderingPossible)
			{
				// A refused move restores the captured index and skips the refresh, leaving the
				// band unchanged.
				e.Column.DisplayIndex = _reorderingColumnOriginalDisplayIndex;
			}
			else
			{
				if (draggedColumnDatas.SubColumns != null)
				{
					// It is a group column exigence to reset DisplayIndices

					var group = DataGridOwner.GetGroupOfColumn((IExtendedDataGridColumn)e.Column);    // Group where the column to move is
					// A negative value means the column moved left and a positive value means it
					// moved right; siblings of the same group are then re-indexed around the new
					// position so the group stays contiguous.
					var indexChange = e.Column.DisplayIndex - _reorderingColumnOriginalDisplayIndex;   // Shift from original position
					var countTemp = 0;
					var initialCounter = 0;
					foreach (var col in DataGridOwner.Columns)
					{
						if (e.Column != col)
						{
							var colGroup = DataGridOwner.GetGroupOfColumn((IExtendedDataGridColumn)col);
							if (colGroup == group)
							{
								if (indexChange < 0)
								{
									if (col.DisplayIndex - 1 < _reorderingColumnOriginalDisplayIndex)
									{
										// column on the left in the same section as the defined target but before the source (keep its display order)
										col.DisplayIndex = e.Column.DisplayIndex;
									}
									else
									{
										// column on the left after the source position (add 1 to keep its display index)
										col.DisplayIndex = e.Column.DisplayIndex + initialCounter + 1;
										initialCounter++;
									}
								}
								else
								{
									if (col.DisplayIndex + countTemp < _reorderingColumnOriginalDisplayIndex)
									{
										// colonne on the right in the same section as the defined target, but before the source position
										col.DisplayIndex = e.Column.DisplayIndex - 1;
									}
									else
									{
										// colonne on left after the source target
										col.DisplayIndex = e.Column.DisplayIndex + initialCounter;
										initialCounter++;
									}
								}
								// countTemp counts the group members already processed and offsets
								// their indices in the rightward comparison, since each earlier
								// reassignment has already shifted them.
								countTemp++;
							}
						}
					}
				}

				RefreshLine(); 
			}
		}


		/// <summary>
		/// Creates a datagrid column to display a group
		/// </summary>
		/// <param name="group">The group where to create datagrid column</param>
		/// <param name="columnId">The index of datagrid column in group</param>
		/// <param name="columnSpan">The span of the datagrid column</param>
		protected void CreateGroupDataGridColumn(ExtendedDataGridColumnGroup group, int columnId, int columnSpan)
		{
			// Each group yields at most one header column per rebuild; a split group arrives here
			// as a separate cloned group instance.
			if (!GroupColumns.Keys.Contains(group))
			{
				// column creation
				var gridColumn = new ExtendedDataGridSectionColumn { Name = "__GroupColumn_" + columnId.ToString(CultureInfo.InvariantCulture) };
				SetColumnSpan(gridColumn, columnSpan);
				GroupColumns.Add(group, gridColumn);

				// cell control creation : a border inside a grid
				var grid = new Grid { HorizontalAlignment = HorizontalAlignment.Center };

				// columns sizes setting
				var imageColumn = new ColumnDefinition { Width = new GridLength(double.MaxValue, GridUnitType.Auto) };
				var textColumn = new ColumnDefinition { Width = new GridLength(double.MaxValue, GridUnitType.Star) };

				// add columns to grid
				grid.ColumnDefinitions.Add(imageColumn);
				grid.ColumnDefinitions.Add(textColumn);

				// content measures
				// 1 - icon
				var bindingExpression = BindingOperations.GetBindingExpression(group, ExtendedDataGridColumnGroup.HeaderImageSourceProperty);
				if ((group.HeaderImageSource != null) || (bindingExpression != null))
				{
					var image = buildIcon();

					if (bindingExpression != null)
					{
						const string dataContextNavPath = "DataContext.";
						string bindingPath = bindingExpression.ParentBinding.Path.Path;
						// A leading "DataContext." is removed because the image inherits the
						// group's data context and binds relative to it.
						if (!string.IsNullOrEmpty(bindingPath) && bindingPath.IndexOf(dataContextNavPath, StringComparison.OrdinalIgnoreCase) == 0)
						{
							bindingPath = bindingPath.Substring(dataContextNavPath.Length);
						}

						var binding = new Binding(bindingPath) { Converter = new ImageSourceConverter() };
						BindingOperations.SetBinding(image, Image.SourceProperty, binding);
					}
					else
					{
						image.Source = ThemeHelper.FindResource(group.HeaderImageSource) as ImageSource;
					}

					grid.Children.Add(image);
					Grid.SetColumn(image, 0);
				}
				// 2 - text label
				var textBlock = new TextBlock { DataContext = group, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center, Text = group.Header };
				group.InformationControl = textBlock;

				grid.Children.Add(textBlock);
				Grid.SetColumn(textBlock, 1);

				var border = new Border { Style = (Style)ThemeHelper.FindResource("OverColumnsBorderStyle"), Child = grid };

                // The border follows this line's DataContext, while the text block keeps the group
                // as its DataContext so that Header bindings resolve against it.
                Binding dataContextBinding = new Binding();
                dataContextBinding.Path = new PropertyPath("DataContext");
                dataContextBinding.Source = this;

				BindingOperations.SetBinding(border, FrameworkElement.DataContextProperty, dataContextBinding);
				Binding tooltipBinding = new Binding();
				tooltipBinding.Path = new PropertyPath("ToolTip");
				tooltipBinding.Source = group;
				BindingOperations.SetBinding(border, FrameworkElement.ToolTipProperty, tooltipBinding);

				gridColumn.CellControl = border;

				Columns.Add(gridColumn);
			}
		}

		/// <summary>
		/// Builds the header image for group column
		/// </summary>
		/// <returns>The header image</returns>
		private static Image buildIcon()
		{
			var size = (double)ThemeHelper.FindResource("Size6");
			var image = new Image { MaxHeight = size, MaxWidth = size, Margin = new Thickness(0, 0, 4, 0) };
			return image;
		}


		/// <summary>
		/// Creates a datagrid column to display a spanned column area
		/// </summary>
		/// <param name="spanColumnIndex">The index of the datagrid column for span</param>
		/// <param name="columnSpan">The span of the datagrid column</param>
		/// <returns>The spanned datagrid column</returns>
		protected ExtendedDataGridSectionColumn CreateSpannedDataGridColumn(int spanColumnIndex, int columnSpan)
		{
			// column creation
			var gridColumn = new ExtendedDataGridSectionColumn { Name = "__SpannedColumn_" + spanColumnIndex.ToString(CultureInfo.InvariantCulture) };
			SetColumnSpan(gridColumn, columnSpan);

			// Entries are inserted at their span index when the list is already longer than that
			// index, and appended otherwise.
			if (spanColumnIndex >= SpannedColumns.Count)
				SpannedColumns.Add(gridColumn);
			else
				SpannedColumns.Insert(spanColumnIndex, gridColumn);

			Columns.Add(gridColumn);

			// cell control creation : an empty border
			gridColumn.CellControl = new Border { Visibility = Visibility.Hidden };

			return gridColumn;
		}


		/// <summary>
		/// Calculates the number of group/spanned columns that has to be setup to display all datagrid columns
		/// </summary>
		/// <returns>The list of group/spanned columns informations</returns>
		private List<InternalOverColumnColumnInformation> CalculateColumns()
		{
			var groupSpanColumns = new List<InternalOverColumnColumnInformation>();

			// initialize base information column
			var colToProcessDisplayIndex = -1;
			int spanColumnIndex = 0;
			int groupColumnIndex = 0;

			ExtendedDataGridColumnGroup previousGroup = null;

			InternalOverColumnColumnInformation currentOverColumnColumnInformation = null;
			var groupsToCreate = new HashSet<ExtendedDataGridColumnGroup>();

			// Columns are walked in display order, not collection order, because the header spans
			// follow what the user sees.
			foreach (var columnToProcess in DataGridOwner.Columns.OrderBy(c => c.DisplayIndex))
			{
				// Two columns share the same display index while columns are being moved:
				// the calculation is abandoned.
				if (columnToProcess.DisplayIndex == colToProcessDisplayIndex)
					return null;

				colToProcessDisplayIndex = columnToProcess.DisplayIndex;

				var extendedDataGridColumn = (IExtendedDataGridColumn)columnToProcess;
				// The cast throws when a column does not implement IExtendedDataGridColumn, so
				// this null check never skips a column.
				if (extendedDataGridColumn != null)
				{
					if (columnToProcess.Visibility == Visibility.Collapsed)
					{
						// A collapsed column widens the current entry so the header columns stay
						// aligned with the owner, whose collapsed columns still occupy a slot.
						if (currentOverColumnColumnInformation != null)
							currentOverColumnColumnInformation.ColumnSpan++;

						if (currentOverColumnColumnInformation == null)
						{
							// The first column is a collapsed column and there is no group columns before
							currentOverColumnColumnInformation = new InternalOverColumnColumnInformation { SpanColumnIndex = spanColumnIndex };
							spanColumnIndex++;
							groupSpanColumns.Add(currentOverColumnColumnInformation);
							// After a leading collapsed column the current entry is cleared, so
							// the next column always starts a new entry.
							currentOverColumnColumnInformation = null;
						}
					}
					else
					{
						var columnGroup = DataGridOwner.GetGroupOfColumn(extendedDataGridColumn);

						// Reaching the first unfrozen column forgets the previous group, so a
						// group that straddles the frozen boundary is split into two header
						// columns.
						if ((colToProcessDisplayIndex == DataGridOwner.FrozenColumnCount) && (columnGroup != null) && (columnGroup == previousGroup))
						{
							previousGroup = null;
						}

						if (columnGroup == null)
						{
							// column doesn't belongs to a group
							if (currentOverColumnColumnInformation == null)
							{
								currentOverColumnColumnInformation = new InternalOverColumnColumnInformation { SpanColumnIndex = spanColumnIndex };
								spanColumnIndex++;
								groupSpanColumns.Add(currentOverColumnColumnInformation);
								// The current entry is left null here as well, so consecutive
								// ungrouped columns each get their own spanned entry rather than a
								// merged one.
								currentOverColumnColumnInformation = null;
							}
							else
							{
								if (previousGroup == null)
								{
									currentOverColumnColumnInformation.ColumnSpan += 1;
								}
								else
								{
									currentOverColumnColumnInformation = new InternalOverColumnColumnInformation { SpanColumnIndex = spanColumnIndex };
									spanColumnIndex++;
									groupSpanColumns.Add(currentOverColumnColumnInformation);
								}
							}
							previousGroup = null;
						}
						else if (columnGroup == previousGroup)
						{
							currentOverColumnColumnInformation.ColumnSpan += 1;
						}
						else
						{
							// initialize as the current group
							var actualGroup = columnGroup;

							// if the column is already initialized, we've just cross a spanned column part,
							// so we have to split group columns.
							if (groupsToCreate.Contains(columnGroup))
							{
								// clone the group, reset the initialization marker
								if ((previousGroup == null) || !string.Equals(previousGroup.ColumnNames, columnGroup.ColumnNames))
								{
									actualGroup = new ExtendedDataGridColumnGroup();
                                    actualGroup.ColumnNames = columnGroup.ColumnNames;
                                    ExtendedDataGridUtils.SyncDependencyObjectProperty(columnGroup, actualGroup, FrameworkElement.DataContextProperty);
                                    actualGroup.DataGridOwner = columnGroup.DataGridOwner;
                                    ExtendedDataGridUtils.SyncDependencyObjectProperty(columnGroup, actualGroup, ExtendedDataGridColumnGroup.HeaderProperty);
								}
								else if (previousGroup == null)
								{
									actualGroup = columnGroup;
								}
								else
								{
									actualGroup = previousGroup;
									currentOverColumnColumnInformation.ColumnSpan++;
									// This case continues the previous run in place and skips
									// registering another entry.
									continue;
								}
							}

							currentOverColumnColumnInformation = new InternalOverColumnColumnInformation { Group = actualGroup, SpanColumnIndex = groupColumnIndex };
							groupColumnIndex++;
							groupSpanColumns.Add(currentOverColumnColumnInformation);
							previousGroup = actualGroup;
							groupsToCreate.Add(actualGroup);
						}
					}
				}
			}

			return groupSpanColumns;
		}
	}
}
