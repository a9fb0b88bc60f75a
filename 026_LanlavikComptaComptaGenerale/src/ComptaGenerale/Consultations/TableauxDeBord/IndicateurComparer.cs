/*
 * Equality comparers that treat two indicators, or two calculation lines, as the same when both Id
 * and DomaineId match. Hashed collections and LINQ distinct or set operations can then group them
 * by that pair.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
	public class LigneIndicateurCalculComparer : IEqualityComparer<LigneIndicateurCalcul>
	{
		public bool Equals(LigneIndicateurCalcul x, LigneIndicateurCalcul y)
		{
			bool result;
			bool flag = ((LigneIndicateur)x).Id.Equals(((LigneIndicateur)y).Id);
			if (flag)
			{
				result = ((LigneIndicateur)x).DomaineId.Equals(((LigneIndicateur)y).DomaineId);
			}
			else
			{
				result = false;
			}
			return result;
		}

		public int GetHashCode(LigneIndicateurCalcul obj)
		{
			// Summing both hashes gives equal pairs equal hash codes, as Equals requires.
			return ((LigneIndicateur)obj).Id.GetHashCode() + ((LigneIndicateur)obj).DomaineId.GetHashCode();
		}
	}

	public class IndicateurComparer : IEqualityComparer<Indicateur>
	{
		public bool Equals(Indicateur x, Indicateur y)
		{
			bool result;
			bool flag = x.Id.Equals(y.Id);
			if (flag)
			{
				result = x.DomaineId.Equals(y.DomaineId);
			}
			else
			{
				result = false;
			}
			return result;
		}

		public int GetHashCode(Indicateur obj)
		{
			return obj.Id.GetHashCode() + obj.DomaineId.GetHashCode();
		}
	}
}
