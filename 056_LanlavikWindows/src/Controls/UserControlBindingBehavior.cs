/*
 * Binding behavior that applies the inherited ControlBindingBehavior logic, reporting UserControl
 * as its handled type.
 */
namespace Lanlavik.Windows.Controls
{
	using System;
	using System.Windows.Controls;

	internal class UserControlBindingBehavior : ControlBindingBehavior
	{
		protected override Type InternalGetType()
		{
			return typeof(UserControl);
		}
	}
}
