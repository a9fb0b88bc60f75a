namespace Lanlavik.Windows
{
	using System;
	using Lanlavik.Windows.Lookups.Internal.Containers;

	/// <summary>
	/// Behavior du formatState des Popups de type LookupForm
	/// cf. GEST18601-56725
	/// </summary>
	public class LookupFormFormatStateBehaviorBase : UIFormFormatStateBehavior
	{
		protected override Type InternalGetType()
		{
			// Applies the same saving and restoring to lookup forms.
			return typeof(LookupForm);
		}
	}
}
