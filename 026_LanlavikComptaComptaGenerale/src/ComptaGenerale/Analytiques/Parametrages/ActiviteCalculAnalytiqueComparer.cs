namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Règles de comparaison des IActiviteCalculAnalytique
	/// </summary>
	public class ActiviteCalculAnalytiqueComparer : IComparer<ActiviteCalculAnalytique>
	{
		/// <summary>
		/// Compare le ActiviteCalculAnalytique x à ActiviteCalculAnalytique y
		/// </summary>
		/// <param name="x">ActiviteCalculAnalytique x</param>
		/// <param name="y">ActiviteCalculAnalytique y</param>
		/// <returns>Valeur de comparaison</returns>
		public int Compare(ActiviteCalculAnalytique x, ActiviteCalculAnalytique y)
		{
			// Null sorts before any instance, and two nulls are equal.
			if (x == null && y == null)
			{
				return 0;
			}

			if (x == null && y != null)
			{
				return -1;
			}

			if (x != null && y == null)
			{
				return 1;
			}

			// The activity code takes priority; when either code is null the order falls back to
			// ActiviteId.
			if (x.CodeActivite != null && y.CodeActivite != null)
			{
				return CodeActiviteRules.Compare(x.CodeActivite, y.CodeActivite);
			}

			return x.ActiviteId.CompareTo(y.ActiviteId);
		}

		/// <summary>
		/// Compare les listes d'IActivite x et y
		/// </summary>
		/// <param name="x">Liste d'IActivite x</param>
		/// <param name="y">Liste d'IActivite y</param>
		/// <returns>Valeur de comparaison</returns>
		public int Compare(List<ActiviteCalculAnalytique> x, List<ActiviteCalculAnalytique> y)
		{
			if (x == null && y == null)
			{
				return 0;
			}

			if (x == null && y != null)
			{
				return -1;
			}

			if (x != null && y == null)
			{
				return 1;
			}

			// A shorter list sorts first, so the elements are compared only when the counts match.
			if (x.Count < y.Count)
			{
				return -1;
			}

			if (x.Count > y.Count)
			{
				return 1;
			}

			// Both lists are sorted in place, so callers see their lists reordered; sorting makes
			// the comparison independent of the original order.
			x.Sort(this);
			y.Sort(this);

			for (int i = 0; i < x.Count; i++)
			{
				int compareValue = this.Compare(x[i], y[i]);
				if (compareValue != 0)
				{
					return compareValue;
				}
			}

			return 0;
		}
	}
}
