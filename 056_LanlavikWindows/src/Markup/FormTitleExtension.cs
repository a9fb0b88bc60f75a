using System.Windows.Markup;

namespace Lanlavik.Windows.Markup
{
	/// <summary>
	/// Titre du formulaire, lu dans les ressources de la page du formulaire (<c>{xip:FormTitle Cle}</c>).
	/// </summary>
	[MarkupExtensionReturnType(typeof(string))]
	public class FormTitleExtension : PageResourceExtension
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public FormTitleExtension()
		{
		}

		/// <summary>
		/// Constructeur avec la clé du texte dans la page.
		/// </summary>
		public FormTitleExtension(string key)
			: base(key)
		{
		}
	}
}
