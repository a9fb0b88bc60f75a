using System.Windows.Markup;

namespace Lanlavik.Windows.Markup
{
	/// <summary>
	/// Titre d'un onglet de la page, lu dans les ressources de la page du formulaire (<c>{ip:Page Cle}</c>).
	/// </summary>
	[MarkupExtensionReturnType(typeof(string))]
	public class PageExtension : PageResourceExtension
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public PageExtension()
		{
		}

		/// <summary>
		/// Constructeur avec la clé du texte dans la page.
		/// </summary>
		public PageExtension(string key)
			: base(key)
		{
		}
	}
}
