/*
 * Finds the nearest object of type T above a control by walking a mixed chain of visual parents
 * and model owners. When the current object, or an element's DataContext, is an
 * OwnedEditableObjectBase, its Owner link is followed instead of the visual tree.
 */
using System.Windows;

namespace Lanlavik.Windows.Controls
{
	internal static class ControlHelper
	{
		internal static T FindInstanceInContext<T>(FrameworkElement control) where T: class
		{
			T modelObject = null;
			if (control != null)
			{
				FrameworkElement currentElement = control;
				Lanlavik.Data.OwnedEditableObjectBase ownedEditableObject = null;
				object parent = currentElement;
				while (parent != null)
				{
					modelObject = parent as T;
					if (modelObject != null)
					{
						break;
					}

					ownedEditableObject = parent as Lanlavik.Data.OwnedEditableObjectBase;
					currentElement = parent as FrameworkElement;

					// Once on an owned object the search climbs Owner links only, for example
					// element, then DataContext A, then A.Owner B, returning B if it is a T.
					if (ownedEditableObject != null)
					{
						// Il faut d'abord le parent conceptuel (GOLD) avant 
						// le parent visuel
						parent = ownedEditableObject.Owner;
						continue;
					}

					if (currentElement != null)
					{
						ownedEditableObject = currentElement.DataContext as Lanlavik.Data.OwnedEditableObjectBase;
						if (ownedEditableObject != null)
						{
							parent = ownedEditableObject;
						}
						else
						{
							parent = System.Windows.Media.VisualTreeHelper.GetParent(currentElement);
						}
					}
					else
					{
						// The current object is neither T, an owned object nor a FrameworkElement,
						// so the walk stops and null is returned.
						break;
					}
				}
			}
			return modelObject;
		}
	}
}
