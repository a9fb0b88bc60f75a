using System.Windows.Markup;

namespace Lanlavik.Windows.Markup
{
	/// <summary>
	/// Texte propre au module du formulaire (son titre par exemple), lu dans les ressources de la page
	/// du formulaire (<c>{res:Module Cle}</c>).
	/// </summary>
	[MarkupExtensionReturnType(typeof(string))]
	public class ModuleExtension : PageResourceExtension
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public ModuleExtension()
		{
		}

		/// <summary>
		/// Constructeur avec la clé du texte dans la page.
		/// </summary>
		public ModuleExtension(string key)
			: base(key)
		{
		}
	}
}
