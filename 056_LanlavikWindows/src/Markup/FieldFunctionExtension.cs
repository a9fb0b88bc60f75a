using System;
using System.Windows.Markup;

namespace Lanlavik.Windows.Markup
{
	/// <summary>
	/// Valeur de repli d'un champ calculé : le nom de la fonction du champ et son argument, sous la forme
	/// <c>FieldFunction.[Fonction].[Argument]</c> que les écrans emploient aussi en texte
	/// (<c>{ip:FieldFunction DateDebutContratDate, '2005'}</c>).
	/// </summary>
	[MarkupExtensionReturnType(typeof(string))]
	public class FieldFunctionExtension : MarkupExtension
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public FieldFunctionExtension()
		{
		}

		/// <summary>
		/// Constructeur avec la fonction du champ et son argument.
		/// </summary>
		public FieldFunctionExtension(string fonction, string argument)
		{
			Fonction = fonction;
			Argument = argument;
		}

		/// <summary>
		/// Nom de la fonction du champ.
		/// </summary>
		[ConstructorArgument("fonction")]
		public string Fonction { get; set; }

		/// <summary>
		/// Argument de la fonction.
		/// </summary>
		[ConstructorArgument("argument")]
		public string Argument { get; set; }

		/// <summary>
		/// Donne le texte <c>FieldFunction.[Fonction].[Argument]</c>.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return string.Format("FieldFunction.[{0}].[{1}]", Fonction, Argument);
		}
	}
}
