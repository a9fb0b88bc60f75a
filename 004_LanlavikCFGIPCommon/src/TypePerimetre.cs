using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Représente les différents types de périmètres.
	/// </summary>
	public enum TypePerimetre
	{
		/// <summary>
		/// Périmètre standard.
		/// </summary>
		[EnumValueDescription("Standard", 0)]
		Standard = 0,

		/// <summary>
		/// Périmètre au niveau domaine.
		/// </summary>
		[EnumValueDescription("Domaine", 1)]
		Domaine = 1,

		/// <summary>
		/// Périmètre au niveau entreprise.
		/// </summary>
		[EnumValueDescription("Entreprise", 2)]
		Entreprise = 2
	}
}
