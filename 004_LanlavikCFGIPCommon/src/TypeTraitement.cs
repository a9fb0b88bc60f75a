using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Types de traitement CFGIP.
	/// </summary>
	[EnumDescription("")]
	public enum TypeTraitement
	{
		/// <summary>
		/// Traitement vide.
		/// </summary>
		Aucun = 0,

		/// <summary>
		/// Migration des bases de données.
		/// </summary>
		[EnumValueDescription("", 3001)]
		MigrationBase = 1,

		/// <summary>
		/// Mise à jour des bases de données au travers d'une client de mise à jour.
		/// </summary>
		[EnumValueDescription("", 3002)]
		MiseAJourListesRef = 2,

		/// <summary>
		/// Création des Réseller
		/// </summary>
		[EnumValueDescription("", 3003)]
		CreationReseller = 3
	}
}
