namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	/// <summary>
	/// Méthode déléguée qui écrit la trace d'un import et en rend le chemin.
	/// </summary>
	/// <returns>Chemin de la trace écrite.</returns>
	public delegate string DelegateEcrireTrace();
}
