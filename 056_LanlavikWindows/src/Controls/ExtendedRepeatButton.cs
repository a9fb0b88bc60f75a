using System.Windows.Controls.Primitives;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Bouton de répétition de la suite : répète sa commande tant qu'il est enfoncé.
	/// </summary>
	public class ExtendedRepeatButton : RepeatButton
	{
	}
}
