/*
 * Shows only as many tab headers as fit in the panel's arranged width and collapses the rest,
 * tracking the shown range as a first and a last header index. Arranging records the size, and a
 * width change recomputes that range at once; a change of selection queues the same recomputation
 * at Background dispatcher priority. Setting either index recomputes the other from it (except
 * when the strip is docked Left), moves the tab control's selection into the range and keeps a
 * lone shown header visible. CanScroll is coerced to true only when the range leaves out some
 * header, and z-order keeps the selected header on top.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Controls.Primitives; 
using Lanlavik.Windows.Input;
using System.Linq;

namespace Lanlavik.Windows.Controls.Primitives
{
	#region Classe ExtendedTabPanel

	public class ExtendedTabPanel: TabPanel
	{
		#region Override methods

		/// <summary>
		/// Selected index for which an update was last queued; starting at -1 means the first
		/// arrange with a real selection queues one.
		/// </summary>
		private int _oldSelectedIndex = -1;

		protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrangeSize)
		{
			// Assigned before the base arrange because the setter recomputes the shown headers
			// whenever the width differs from the previous one.
			ArrangeSize = arrangeSize;
			var value= base.ArrangeOverride(arrangeSize);
			SetItemsZIndex();

            var tab = TemplatedParent as ExtendedTabControl;
            if (tab != null && tab.SelectedIndex != _oldSelectedIndex)
            {                
				// Deferred to Background priority so the recomputation runs after the current
				// layout pass; updating _oldSelectedIndex queues it only once per selection
				// change.
				UpdateVisibleHeadersDelegate done = new UpdateVisibleHeadersDelegate(delegate { UpdateVisibleHeaders(); });
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, done);
                _oldSelectedIndex = tab.SelectedIndex;
            }
            
			// The indices may have changed above, so CanScroll is coerced again from them.
			CoerceValue(CanScrollProperty);
			return value;
		}

		protected override System.Windows.Size MeasureOverride(System.Windows.Size constraint)
		{
			SetItemsZIndex();
			return base.MeasureOverride(constraint);
		}

		#endregion

		#region Direction

		public static readonly DependencyProperty DirectionProperty = DependencyProperty.Register(nameof(Direction), typeof(Direction), typeof(ExtendedTabPanel), new UIPropertyMetadata(Direction.ToTheRight));

		public Direction Direction
		{
			get { return (Direction)GetValue(DirectionProperty); }
			set { SetValue(DirectionProperty, value); }
		}

		#endregion

		#region SetItemsZIndex

		protected void SetItemsZIndex()
		{
			var tabControl = TemplatedParent as ExtendedTabControl;
			if (tabControl == null)
				return;

			foreach (UIElement child in InternalChildren)
			{
				if (tabControl.ItemContainerGenerator.ContainerFromItem(tabControl.SelectedItem) == child)
				{
					SetZIndex(child, 1);
				}
				else
				{
					// Example with 4 children: ToTheRight gives 0, -1, -2, -3 so the leftmost
					// header lies on top; otherwise 0-3=-3 up to 3-3=0 so the rightmost does. The
					// selected header always gets 1, above all of them.
					int zIndex;
					if (this.Direction == Direction.ToTheRight)
						zIndex = -Children.IndexOf(child);
					else
						zIndex = Children.IndexOf(child) - (Children.Count - 1);
					SetZIndex(child, zIndex);
				}
			}
		}

		#endregion

		#region FirstVisibleHeaderIndex

		public static readonly DependencyProperty FirstVisibleHeaderIndexProperty = DependencyProperty.Register(nameof(FirstVisibleHeaderIndex), typeof(int), typeof(ExtendedTabPanel), new UIPropertyMetadata(0, FirstVisibleHeaderIndexPropertyChanged));
		public int FirstVisibleHeaderIndex
		{
			get { return (int)GetValue(FirstVisibleHeaderIndexProperty); }
			set { SetValue(FirstVisibleHeaderIndexProperty, value); }
		}

		private static void FirstVisibleHeaderIndexPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var panel = d as ExtendedTabPanel;
			if (panel != null)
			{
				var tabControl = panel.TemplatedParent as ExtendedTabControl;
				// The new first index drives the last one; with a Left strip the range is not
				// recalculated.
				if(tabControl ==null || tabControl.TabStripPlacement != Dock.Left)
					panel.LastVisibleHeaderIndex = panel.CalculateLastVisibleHeader((int)e.NewValue);

				if (tabControl != null)
				{
					// A selection before the new first index is moved forward to it.
					if (panel.FirstVisibleHeaderIndex > tabControl.SelectedIndex)
						tabControl.SelectedIndex = panel.FirstVisibleHeaderIndex;
				}
				panel.CheckLastVisible();
			}
		}

		/// <summary>
		/// Walks backward from last, adding each header's width without margin; a header whose
		/// running total stays strictly below the width becomes the candidate first, and once one
		/// fails every earlier header is collapsed. Example: width 250, headers 100 wide, last 3:
		/// 100 gives 3, 200 gives 2, 300 fails so 1 and 0 collapse, result 2.
		/// </summary>
		private int CalculateFirstVisibleHeader(int last)
		{
			double desiredWidthForHeaders = 0.0;
			double width = ArrangeSize.Width;

			int lastvisible=last;

			if (lastvisible >= InternalChildren.Count)
				lastvisible = InternalChildren.Count - 1;
			// An empty panel yields 0.
			if (lastvisible == -1)
				return 0;

			int retValue = lastvisible;
			// Before any arrange the size is zero, so the current index is kept instead of
			// collapsing everything.
			if (ArrangeSize.Width == 0.0 && ArrangeSize.Height == 0.0)
			{
				retValue = FirstVisibleHeaderIndex;
			}
			else
			{
				if (InternalChildren.Count > 0)
				{
					var tabControl = TemplatedParent as ExtendedTabControl;
					if (tabControl != null)
					{
						bool sizeAlreadyExceeded = false;
						for (int i = InternalChildren.Count - 1; i >= 0; i--)
						{
							var child = InternalChildren[i];
							var item = child as ExtendedTabItem;
							if (item == null)
								item = tabControl.ItemContainerGenerator.ContainerFromItem(child) as ExtendedTabItem;

							if (item != null)
							{
								try
								{
									// IsUpdating stays true only while this item's visibility is
									// being set, and the finally block resets it even if measuring
									// throws.
									item.IsUpdating = true;
									// Made visible first so a header collapsed by an earlier pass
									// comes back when it fits again.
									item.VisibilityCore = Visibility.Visible;
									if (i > lastvisible)
									{
										item.VisibilityCore = Visibility.Collapsed;
									}
									else
									{
										// A header never measured has zero width and would always
										// fit, so it is measured against the arranged size first.
										if (child.DesiredSize.Width==0.0)
										{
											child.Measure(ArrangeSize);
										}
										if (!sizeAlreadyExceeded && (desiredWidthForHeaders + GetDesiredSizeWithoutMargin(child).Width) < width)
										{
											desiredWidthForHeaders += GetDesiredSizeWithoutMargin(child).Width;
											retValue = i;
										}
										else
										{
											sizeAlreadyExceeded = true;
											// A single header is never collapsed, even when wider
											// than the panel.
											if (InternalChildren.Count != 1)
											{
												item.VisibilityCore = Visibility.Collapsed;
											}
										}
									}
								}
								finally
								{
									item.IsUpdating = false;
								}
							}
						}
					}
					if (retValue > lastvisible)
						retValue = lastvisible;
					if (retValue < 0)
						retValue = 0;
				}
			}
			return retValue;
		}

		#endregion

		#region LastVisibleHeaderIndex
		public static readonly DependencyProperty LastVisibleHeaderIndexProperty = DependencyProperty.Register(nameof(LastVisibleHeaderIndex), typeof(int), typeof(ExtendedTabPanel), new UIPropertyMetadata(-1, LastVisibleHeaderIndexPropertyChanged));
		public int LastVisibleHeaderIndex
		{
			get { return (int)GetValue(LastVisibleHeaderIndexProperty); }
			set { SetValue(LastVisibleHeaderIndexProperty, value); }
		}

		private static void LastVisibleHeaderIndexPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var panel = d as ExtendedTabPanel;
			if (panel != null)
			{
				var tabControl = panel.TemplatedParent as ExtendedTabControl;
				if(tabControl ==null || tabControl.TabStripPlacement != Dock.Left)
					panel.FirstVisibleHeaderIndex = panel.CalculateFirstVisibleHeader((int)e.NewValue);

				if (tabControl != null)
				{
					if (panel.LastVisibleHeaderIndex < tabControl.SelectedIndex)
						tabControl.SelectedIndex = panel.LastVisibleHeaderIndex;
				}
				panel.CheckLastVisible();
			}
		}

		/// <summary>
		/// Mirror of CalculateFirstVisibleHeader: walks forward from first and collapses headers
		/// before it. Example: width 250, headers 100 wide, first 1: header 0 collapses, 100 gives
		/// 1, 200 gives 2, 300 fails so 3 collapses, result 2. The result is never below first.
		/// </summary>
		private int CalculateLastVisibleHeader(int first)
		{
			double desiredWidthForHeaders = 0.0;
			int retValue = 0;
			double width = ArrangeSize.Width;
			// Zero size means no arrange yet, so the current last index is kept.
			if (ArrangeSize.Height==0.0 && ArrangeSize.Width==0.0)
			{
				retValue = LastVisibleHeaderIndex;
			}
			else
			{
				var tabControl = TemplatedParent as ExtendedTabControl;
				if (tabControl != null)
				{
					bool sizeAlreadyExceeded = false;
					for (int i = 0; i < InternalChildren.Count; i++)
					{
						UIElement child = InternalChildren[i];
						var item = child as ExtendedTabItem;
						if(item==null)
							item = tabControl.ItemContainerGenerator.ContainerFromItem(child) as ExtendedTabItem;

						if(item!=null)
						{
							try
							{
								item.IsUpdating = true;
								item.VisibilityCore = Visibility.Visible;
								if (i < first)
								{
									item.VisibilityCore = Visibility.Collapsed;
								}
								else
								{
									if (child.DesiredSize.Width == 0.0)
									{
										child.Measure(ArrangeSize);
									}
									if (!sizeAlreadyExceeded && ((desiredWidthForHeaders + GetDesiredSizeWithoutMargin(child).Width) < width))
									{
										desiredWidthForHeaders += GetDesiredSizeWithoutMargin(child).Width;
										retValue = i;
									}
									else
									{
										sizeAlreadyExceeded = true;
										if (InternalChildren.Count != 1)
										{
											item.VisibilityCore = Visibility.Collapsed;
										}
									}
								}
							}
							finally
							{
								item.IsUpdating = false;
							}
						}
					}
					// With no children this gives -1, which the next check then raises to first.
					if (retValue > InternalChildren.Count - 1)
						retValue = InternalChildren.Count - 1;
					if (retValue < first)
						retValue = first;
				}
			}
			return retValue;
		}

		#endregion
		#region ArrangeSize

		private Size _arrangeSize = new Size(0.0,0.0);
        /// <summary>
        /// Taille du composant.
        /// </summary>
		public Size ArrangeSize
		{
			get { return _arrangeSize; }
			set
			{
				var oldSize = _arrangeSize;
				_arrangeSize = value;

				// Only the width is used by the fitting loops, so a height change triggers
				// nothing.
				if (_arrangeSize.Width != oldSize.Width)
					UpdateVisibleHeaders();
			}
		}

		#endregion
		#region UpdateVisibleHeaders

		private delegate void UpdateVisibleHeadersDelegate();

		private bool _isUpdating = false;
        /// <summary>
        /// Mise à jour des onglets
        /// </summary>
		public void UpdateVisibleHeaders()
		{
			// Setting the indices and remeasuring below can lead back here; the flag makes such a
			// nested call return at once.
			if (_isUpdating)
				return;
			try
			{
				_isUpdating = true;
				var tabControl = TemplatedParent as ExtendedTabControl;
			
				if (tabControl != null && tabControl.TabStripPlacement!=Dock.Left)
				{
					int oldFirstHeader = FirstVisibleHeaderIndex;
					int oldLastHeader = LastVisibleHeaderIndex;
					// When the selected header is the last shown one in a range of several, the
					// range is anchored on it: first is computed backward from last, then last
					// forward again. Otherwise the first index is the anchor. Each assignment also
					// runs the change callback, which recomputes the partner index.
					if (tabControl.SelectedIndex == LastVisibleHeaderIndex && LastVisibleHeaderIndex != FirstVisibleHeaderIndex)
					{
						FirstVisibleHeaderIndex = CalculateFirstVisibleHeader(LastVisibleHeaderIndex);
						LastVisibleHeaderIndex = CalculateLastVisibleHeader(FirstVisibleHeaderIndex);
					}
					else
					{
						LastVisibleHeaderIndex = CalculateLastVisibleHeader(FirstVisibleHeaderIndex);
						FirstVisibleHeaderIndex = CalculateFirstVisibleHeader(LastVisibleHeaderIndex);
					}

					CheckLastVisible();

					// A different number of shown headers changes the panel's desired size, so it
					// is measured again.
					if (oldLastHeader - oldFirstHeader != LastVisibleHeaderIndex - FirstVisibleHeaderIndex)
						Measure(ArrangeSize);
				}
			}
			finally
			{
				_isUpdating = false;
			}
		}

		/// <summary>
		/// When the range holds one header, that header is forced visible even if the fitting loop
		/// collapsed it for being too wide.
		/// </summary>
		private void CheckLastVisible()
		{
			//Force the last element to be visible
			if (FirstVisibleHeaderIndex != -1 && FirstVisibleHeaderIndex == LastVisibleHeaderIndex &&
				InternalChildren != null && InternalChildren.Count != 0)
			{
				var item = InternalChildren[FirstVisibleHeaderIndex] as ExtendedTabItem;
				if (item != null)
					item.VisibilityCore = Visibility.Visible;
			}
		}

		#endregion
		#region GetDesiredSizeWithoutMargin

		/// <summary>
		/// Example: desired width 120 with left and right margins of 5 gives 110; results below
		/// zero become 0.
		/// </summary>
		private Size GetDesiredSizeWithoutMargin(UIElement element)
		{
			Thickness margin = (Thickness)element.GetValue(MarginProperty);
			return new Size
			{
				Height = Math.Max(0.0, element.DesiredSize.Height - margin.Top - margin.Bottom),
				Width = Math.Max(0.0, element.DesiredSize.Width - margin.Left - margin.Right),
			};
		}

		#endregion
		#region CanScroll

		public static readonly DependencyProperty CanScrollProperty = DependencyProperty.Register(nameof(CanScroll), typeof(bool), typeof(ExtendedTabPanel), new UIPropertyMetadata(false, null, CanScrollPropertyCoerceValue));
        /// <summary>
        /// Obtient ou définit la valeur indiquant si le panel peut défiler.
        /// </summary>
		public bool CanScroll
		{
			get { return (bool)GetValue(CanScrollProperty); }
			set { SetValue(CanScrollProperty, value); }
		}

		/// <summary>
		/// A Left strip never scrolls; otherwise scrolling is possible unless the range runs from 0
		/// to the last child.
		/// </summary>
		private static object CanScrollPropertyCoerceValue(DependencyObject d, object baseValue)
		{
			var panel = d as ExtendedTabPanel;
			var tabControl = panel.TemplatedParent as ExtendedTabControl;
			if (tabControl != null && tabControl.TabStripPlacement == Dock.Left)
				return false;
			if (panel != null && panel.InternalChildren.Count != 0)
				return  !(panel.FirstVisibleHeaderIndex == 0 && panel.LastVisibleHeaderIndex == panel.InternalChildren.Count - 1);
			return false;
		}

		#endregion

		#region OnChildDesiredSizeChanged

		protected override void OnChildDesiredSizeChanged(UIElement child)
		{
			base.OnChildDesiredSizeChanged(child);
			var item = child as ExtendedTabItem;
			if (item != null)
			{
				item.SizeChanged += item_SizeChanged;
			}
		}

		/// <summary>
		/// A header's size change invalidates the panel's measure, which starts a new measure and
		/// arrange pass.
		/// </summary>
		private void item_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			InvalidateMeasure();
		}

		#endregion
	}
	#endregion
}
