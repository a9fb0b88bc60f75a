using System.Windows.Markup;

namespace Lanlavik.Windows.Markup
{
	/// <summary>
	/// En-tête localisé d'une colonne de grille, lu dans les ressources de la page du formulaire (<c>{ip:GridHeaderLoc Cle}</c>).
	/// </summary>
	[MarkupExtensionReturnType(typeof(string))]
	public class GridHeaderLocExtension : PageResourceExtension
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public GridHeaderLocExtension()
		{
		}

		/// <summary>
		/// Constructeur avec la clé du texte dans la page.
		/// </summary>
		public GridHeaderLocExtension(string key)
			: base(key)
		{
		}
	}
}
