using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
	/// <summary>
	/// Selected Items Action Enumeration
	/// </summary>
	internal enum SelectedItemsAction
	{	
		/// <summary>
		/// Requests passed to OnManageSelectedItems; StartDeferingSet and StopDeferingSet enclose a
		/// batch of SetItemIsSelected calls.
		/// </summary>
		GetItemIsSelected, SetItemIsSelected, Count, StartDeferingSet, StopDeferingSet
	}
}
