using System.Windows.Markup;

namespace Lanlavik.Windows.Markup
{
	/// <summary>
	/// Libellé d'un contrôle, lu dans les ressources de la page du formulaire (<c>{res:Label Cle}</c>).
	/// </summary>
	[MarkupExtensionReturnType(typeof(string))]
	public class LabelExtension : PageResourceExtension
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public LabelExtension()
		{
		}

		/// <summary>
		/// Constructeur avec la clé du libellé dans la page.
		/// </summary>
		public LabelExtension(string key)
			: base(key)
		{
		}
	}
}
