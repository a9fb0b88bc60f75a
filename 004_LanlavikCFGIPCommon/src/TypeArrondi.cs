namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Définit la précision de l'arrondi
	/// </summary>
	public enum TypeArrondi
	{
		/// <summary>
		/// Arrondi à deux décimales
		/// </summary>
		Centieme = 0,

		/// <summary>
		/// Arrondi à une décimale
		/// </summary>
		Dixieme = 1,

		/// <summary>
		/// Arrondi au nombre entier le plus proche
		/// </summary>
		Unite = 2,

		/// <summary>
		/// Arrondi à la dizaine entière la plus proche
		/// </summary>
		Dizaine = 3,

		/// <summary>
		/// Arrondi à la centaine entière la plus proche
		/// </summary>
		Centaine = 4
	}
}
