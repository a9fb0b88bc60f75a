/*
 * Orders analytic calculation lines by a chain of keys: account, activity list, origin activity,
 * structure flag, indirect-assignment flag, creation level, then repartition level. Each key is
 * tried only when all earlier ones tie, and the first non-zero result wins.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Règles de comparaison des ILigneCalculAnalytique
	/// </summary>
	public class LigneCalculAnalytiqueComparer : IComparer<LigneCalculAnalytique>
	{
		/// <summary>
		/// Compare l'ILigneCalculAnalytique x à ILigneCalculAnalytique y
		/// </summary>
		/// <param name="x">ILigneCalculAnalytique x</param>
		/// <param name="y">ILigneCalculAnalytique y</param>
		/// <returns>Valeur de comparaison</returns>
		public int Compare(LigneCalculAnalytique x, LigneCalculAnalytique y)
		{
			// A null line sorts before any line, and two nulls are equal.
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

			int compareValue = x.CompteId.CompareTo(y.CompteId);
			if (compareValue != 0)
			{
				return compareValue;
			}

			ActiviteCalculAnalytiqueComparer activiteCalculAnalytiqueComparer = new ActiviteCalculAnalytiqueComparer();
			// Comparing the lists sorts both ListeActivite lists in place, so this comparer
			// reorders the lines' activity lists; a shorter list ranks first.
			compareValue = activiteCalculAnalytiqueComparer.Compare(x.ListeActivite, y.ListeActivite);
			if (compareValue != 0)
			{
				return compareValue;
			}

			compareValue = activiteCalculAnalytiqueComparer.Compare(x.ActiviteOrigine, y.ActiviteOrigine);
			if (compareValue != 0)
			{
				return compareValue;
			}

			// For both flags, false sorts before true.
			compareValue = x.EstStructure.CompareTo(y.EstStructure);
			if (compareValue != 0)
			{
				return compareValue;
			}

			compareValue = x.EstAffectationIndirecte.CompareTo(y.EstAffectationIndirecte);
			if (compareValue != 0)
			{
				return compareValue;
			}

			compareValue = x.NiveauCreation.CompareTo(y.NiveauCreation);
			if (compareValue != 0)
			{
				return compareValue;
			}

			compareValue = x.NiveauRepartition.CompareTo(y.NiveauRepartition);
			if (compareValue != 0)
			{
				return compareValue;
			}

			// Returns 0 only when every key ties.
			return 0;
		}
	}
}
