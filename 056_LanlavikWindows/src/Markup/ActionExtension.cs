using System.Windows.Markup;

namespace Lanlavik.Windows.Markup
{
	/// <summary>
	/// Texte d'une action de la barre d'outils ou d'un menu, lu dans les ressources de la page du formulaire (<c>{ip:Action Cle}</c>).
	/// </summary>
	[MarkupExtensionReturnType(typeof(string))]
	public class ActionExtension : PageResourceExtension
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public ActionExtension()
		{
		}

		/// <summary>
		/// Constructeur avec la clé du texte dans la page.
		/// </summary>
		public ActionExtension(string key)
			: base(key)
		{
		}
	}
}
