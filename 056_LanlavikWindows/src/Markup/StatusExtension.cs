using System.Windows.Markup;

namespace Lanlavik.Windows.Markup
{
	/// <summary>
	/// Message de la barre d'état du formulaire, lu dans les ressources de la page du formulaire (<c>{ip:Status Cle}</c>).
	/// </summary>
	[MarkupExtensionReturnType(typeof(string))]
	public class StatusExtension : PageResourceExtension
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public StatusExtension()
		{
		}

		/// <summary>
		/// Constructeur avec la clé du texte dans la page.
		/// </summary>
		public StatusExtension(string key)
			: base(key)
		{
		}
	}
}
