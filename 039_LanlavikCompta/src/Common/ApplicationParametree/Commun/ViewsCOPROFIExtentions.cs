/*
 * Helpers for editable modules: one starts editing only when it has not started yet. The other
 * asks the user whether to apply pending changes and turns the answer into a continue-or-stop
 * boolean.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	public static class ViewsCOPROFIExtentions
	{
		public static void CheckEditState(this IEditableObject editableObject)
		{
			if (editableObject != null)
			{
				// BeginEdit is not repeated on an object that is already editing; a null object is
				// ignored.
				if (editableObject.IsEditing == false)
				{
					editableObject.BeginEdit();
				}
			}
		}

		public static bool SaveWithCheckedState<T>(this T module) where T : IUIModule, IOwnedEditableObjectBase
		{
			bool resultat = true;
			// A module with nothing to record returns true without showing the dialog.
			if (((IUIModule)module).IsRecordable)
			{
				MessageBoxResult r = DialogBox.ShowApplyUpdates();
				if (r == MessageBoxResult.No)
				{
					//Cette demande semble être nécessaire pour que les données mise à jour se repercute sur les menus dans le test
					module.Manager.CancelExecutedDefault(module);
					resultat = true;
				}
				else if (r == MessageBoxResult.Yes)
				{
					resultat = module.Manager.SaveExecutedDefault(module);
				}
				else if (r == MessageBoxResult.Cancel)
				{
					resultat = false;
				}
			}

			// Yes returns the save result, No cancels and returns true, Cancel returns false, and
			// any other answer keeps true.
			return resultat;
		}
	}
}
