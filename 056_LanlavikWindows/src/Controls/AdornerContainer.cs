using System.Windows.Documents;
using System.Windows;
using System.Windows.Media;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// This Adorner is a container which can contain 1 element
	/// </summary>
	public class AdornerContainer : Adorner
	{
		#region Fields

		UIElement _child;
		#endregion
		#region Construction

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="adornedElement">the element linked to this adorner</param>
		public AdornerContainer(UIElement adornedElement)
			: base(adornedElement)
		{
		}

		#endregion
		#region Protected Methods

		/// <summary>
		/// Implement the arrange algorithm
		/// </summary>
		/// <param name="finalSize"></param>
		/// <returns></returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			if (_child != null)
			{
				// The single child takes the adorner's full final size.
				_child.Arrange(new Rect(finalSize));
			}
			
			return finalSize;
		}
		#endregion
		#region Properties Methods
		/// <summary>
		/// Access to the element
		/// </summary>
		public UIElement Child
		{
			get { return _child; }
			set
			{
				// Setting the child replaces the previous visual child; the count reports at most one.
				if (_child == value) return;
				if (_child != null) RemoveVisualChild(_child);
				AddVisualChild(value);
				_child = value;
			}
		}

		#endregion
		#region Invalidation Methodes

		protected override int VisualChildrenCount
		{
			get { return _child == null ? 0 : 1; }
		}

		protected override Visual GetVisualChild(int index)
		{
			if (index == 0 && _child != null)return _child;
			return base.GetVisualChild(index);
		}
		#endregion
	}
}
