/*
 * Plain holder pairing a control with the view its lazy-loading binding resolves to and the
 * property descriptor found on that view; FrameworkElementBindingBehavior builds and reads it.
 */
using System.Windows;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows
{
	internal class BindingInfos
	{
		private object _parentView;

		private IReadOnlyPropertyDescriptorInternal _parentViewBindedProperty;

		private FrameworkElement _targetControl;

		public object ParentView
		{
			get
			{
				return _parentView;
			}
			set
			{
				_parentView = value;
			}
		}

		public IReadOnlyPropertyDescriptorInternal ParentViewBindedProperty
		{
			get
			{
				return _parentViewBindedProperty;
			}
			set
			{
				_parentViewBindedProperty = value;
			}
		}

		public FrameworkElement TargetControl
		{
			get
			{
				return _targetControl;
			}
			set
			{
				_targetControl = value;
			}
		}
	}
}
