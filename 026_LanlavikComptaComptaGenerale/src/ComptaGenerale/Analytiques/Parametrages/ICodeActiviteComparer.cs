namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	using System.Collections.Generic;

	/// <summary>
	/// Règles de comparaison des IActivite
	/// </summary>
	public class ICodeActiviteComparer : IComparer<ICodeActivite>
	{
		/// <summary>
		/// Compare l'Iractivite x à IActivite y
		/// </summary>
		/// <param name="x">IActivite x</param>
		/// <param name="y">IActivite y</param>
		/// <returns>Valeur de comparaison</returns>
		public int Compare(ICodeActivite x, ICodeActivite y)
		{
			// Null handling is left entirely to CodeActiviteRules.Compare.
			return CodeActiviteRules.Compare(x, y);
		}
	}
}
