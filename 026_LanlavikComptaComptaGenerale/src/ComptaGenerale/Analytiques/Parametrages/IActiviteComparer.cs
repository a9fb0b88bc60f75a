/*
 * Orders activities solely by activity code, handing both codes to CodeActiviteRules.Compare.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	using System.Collections.Generic;

	/// <summary>
	/// Implemente interface <see cref="IComparer{IActivite}"/>
	/// </summary>
	public class IActiviteComparer : IComparer<IActivite>
	{
		/// <inheritdoc/>
		public int Compare(IActivite x, IActivite y)
		{
			// Both arguments must be non-null, since CodeActivite is read directly.
			return CodeActiviteRules.Compare(x.CodeActivite, y.CodeActivite);
		}
	}
}
