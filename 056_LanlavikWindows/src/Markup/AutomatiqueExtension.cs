using System.Windows.Markup;

namespace Lanlavik.Windows.Markup
{
	/// <summary>
	/// Texte automatique d'une zone (libellé de total, de pied de grille), lu dans les ressources de la page du formulaire (<c>{ip:Automatique Cle}</c>).
	/// </summary>
	[MarkupExtensionReturnType(typeof(string))]
	public class AutomatiqueExtension : PageResourceExtension
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public AutomatiqueExtension()
		{
		}

		/// <summary>
		/// Constructeur avec la clé du texte dans la page.
		/// </summary>
		public AutomatiqueExtension(string key)
			: base(key)
		{
		}
	}
}
