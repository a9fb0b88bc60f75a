using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Controls
{
	//Corrige les bugs lies a la sourie si le drag&Drop passe en dehors de la zone client
	//De plus les rows sont resize automatiquemnt si les autres sont trop petits
	public class ExtendedGridSplitter : GridSplitter, IComponentFunction
	{
		private Grid _grid;
		private RowDefinition _rowDefinition1;	//pour le resize sur la grid resizedirection == Row
		private RowDefinition _rowDefinition2;	//pour le resize sur la grid resizedirection == Row
		private ColumnDefinition _columnDefinition1;	//pour le resize sur la grid resizedirection == column
		private ColumnDefinition _columnDefinition2;	//pour le resize sur la grid resizedirection == column
		private double _savedMaxLength1;
		private double _savedMaxLength2;

		public static readonly DependencyProperty LinkedComponentProperty;

		static ExtendedGridSplitter()
		{
			// LinkedComponent copies the rights settings of another element to this splitter.
			LinkedComponentProperty = DependencyProperty.Register("LinkedComponent",
				typeof(FrameworkElement), typeof(ExtendedGridSplitter), new UIPropertyMetadata(null, new PropertyChangedCallback(OnLinkedComponentPropertyChanged)));

			// Class handlers wrap every drag, so the temporary limits are set when it starts and
			// undone when it ends.
			EventManager.RegisterClassHandler(typeof(ExtendedGridSplitter), Thumb.DragCompletedEvent, new DragCompletedEventHandler(OnDragCompleted));
			EventManager.RegisterClassHandler(typeof(ExtendedGridSplitter), Thumb.DragStartedEvent, new DragStartedEventHandler(OnDragStarted));
		}

		private static void OnDragStarted(object sender, DragStartedEventArgs e)
		{

			ExtendedGridSplitter split = (ExtendedGridSplitter)sender;
			split.OnDragStarted();
		}

		private static void OnDragCompleted(Object sender, DragCompletedEventArgs e)
		{

			ExtendedGridSplitter split = (ExtendedGridSplitter)sender;
			split.OnDragCompleted();
		}

		private void OnDragStarted()
		{

			// Only a splitter whose direct parent is a Grid gets limits; otherwise the drag runs
			// with no added limits.
			_grid = this.Parent as Grid;
			if (_grid == null)
				return;

			if (this.ResizeDirection == GridResizeDirection.Rows)
			{
				//on sauvegarde les rows
				Int32 row = (Int32)GetValue(Grid.RowProperty);
				// The splitter must sit in its own row with a row on each side. In row 0 or the
				// last row the index is out of range.
				_rowDefinition1 = _grid.RowDefinitions[row - 1];
				_rowDefinition2 = _grid.RowDefinitions[row + 1];

				//on sauvegarde l'etat
				_savedMaxLength1 = _rowDefinition1.MaxHeight;
				// The original maxima are kept so they can be put back when the drag ends.
				_savedMaxLength2 = _rowDefinition2.MaxHeight;

				//on fait en sorte que la deuxieme lignje ne soit pas sous son minimum en changeant la premiere (reciptoquenn'ent
				_rowDefinition1.MaxHeight = _rowDefinition1.ActualHeight + _rowDefinition2.ActualHeight - _rowDefinition2.MinHeight;
				_rowDefinition2.MaxHeight = _rowDefinition2.ActualHeight + _rowDefinition1.ActualHeight - _rowDefinition1.MinHeight;
			}
			else if (this.ResizeDirection == GridResizeDirection.Columns)
			{
				//on sauvegarde les rows
				Int32 column = (Int32)GetValue(Grid.ColumnProperty);
				// Same rule as for rows: the splitter needs a column on each side.
				_columnDefinition1 = _grid.ColumnDefinitions[column - 1];
				_columnDefinition2 = _grid.ColumnDefinitions[column + 1];

				//on sauvegarde l'etat
				_savedMaxLength1 = _columnDefinition1.MaxWidth;
				_savedMaxLength2 = _columnDefinition2.MaxWidth;

				//on fait en sorte que la deuxieme lignje ne soit pas sous son minimum en changeant la premiere (reciptoquenn'ent
				_columnDefinition1.MaxWidth = _columnDefinition1.ActualWidth + _columnDefinition2.ActualWidth - _columnDefinition2.MinWidth;
				_columnDefinition2.MaxWidth = _columnDefinition2.ActualWidth + _columnDefinition1.ActualWidth - _columnDefinition1.MinWidth;
			}
		}

		private void OnDragCompleted()
		{
			//re initialise
			if (this.ResizeDirection == GridResizeDirection.Rows)
			{
				_rowDefinition1.MaxHeight = _savedMaxLength1;
				_rowDefinition2.MaxHeight = _savedMaxLength2;
			}
			else if (this.ResizeDirection == GridResizeDirection.Columns)
			{
				_columnDefinition1.MaxWidth = _savedMaxLength1;
				_columnDefinition2.MaxWidth = _savedMaxLength2;
			}
			//on reset
			_grid = null;
			// The definitions are dropped so the splitter holds no grid rows or columns between
			// drags.
			_rowDefinition1 = null;
			_rowDefinition2 = null;
			_columnDefinition1 = null;
			_columnDefinition2 = null;
		}

		public FrameworkElement LinkedComponent
		{
			get { return (FrameworkElement)GetValue(LinkedComponentProperty); }
			set { SetValue(LinkedComponentProperty, value); }
		}

		private static void OnLinkedComponentPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			FrameworkElement newValue = e.NewValue as FrameworkElement;
			ExtendedGridSplitter extendedGridSplitter = sender as ExtendedGridSplitter;
			// Setting null leaves the earlier bindings in place.
			if (newValue != null)
			{
				Binding binding = new Binding();
				// Visibility override, right type and function are all bound to the linked
				// element, so the splitter follows that element's rights.
				binding.Path = new PropertyPath(FunctionManager.OverrideVisibilityProperty);
				binding.Source = newValue;
				extendedGridSplitter.SetBinding(FunctionManager.OverrideVisibilityProperty, binding);
				binding = new Binding();
				binding.Path = new PropertyPath(FunctionManager.OverrideRightTypeProperty);
				binding.Source = newValue;
				extendedGridSplitter.SetBinding(FunctionManager.OverrideRightTypeProperty, binding);
				binding = new Binding();
				binding.Path = new PropertyPath(FunctionManager.FunctionProperty);
				binding.Source = newValue;
				extendedGridSplitter.SetBinding(FunctionManager.FunctionProperty, binding);
			}
		}

		public void SetDefaultState()
		{
			((IComponentFunction)this).SetDefaultState();
		}

		public void UpdatedVisualRights(Lanlavik.Rights.RightType rightType)
		{
			((IComponentFunction)this).UpdatedVisualRights(rightType);
		}

		#region IComponentFunction Members

		void IComponentFunction.SetDefaultState()
		{
		}

		void IComponentFunction.UpdatedVisualRights(Lanlavik.Rights.RightType rightType)
		{
			// Rights change visibility only while the override visibility is Visible; any other
			// value leaves it as it is.
			if (FunctionManager.GetOverrideVisibility(this) != Visibility.Visible)
				return;

			// Hidden with no rights, shown for any other right type.
			if (rightType == Lanlavik.Rights.RightType.None)
				this.Visibility = Visibility.Collapsed;
			else
				this.Visibility = Visibility.Visible;
		}

		Visibility IComponentFunction.Visibility
		{
			get { return Visibility; }
			set { Visibility = value; }
		}

		#endregion
	}
}
