/*
 * Orders ActiviteEtalon items solely by activity code through CodeActiviteRules.Compare, the same
 * rule IActiviteComparer uses.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	using System.Collections.Generic;

	/// <summary>
	/// Implemente interface <see cref="IComparer{IActivite}"/>
	/// </summary>
	public class IActiviteEtalonComparer : IComparer<ActiviteEtalon>
	{
		/// <inheritdoc/>
		public int Compare(ActiviteEtalon x, ActiviteEtalon y)
		{
			// Both x and y must be non-null here.
			return CodeActiviteRules.Compare(x.CodeActivite, y.CodeActivite);
		}
	}
}
