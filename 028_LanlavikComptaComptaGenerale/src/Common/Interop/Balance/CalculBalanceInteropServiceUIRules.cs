/*
 * Maps short string codes to enumeration values and flags for a balance calculation. Every
 * comparison is ordinal and case-sensitive. The methods are independent and keep no state, so they
 * can be called in any order.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Balance
{
	public static class CalculBalanceInteropServiceUIRules
	{
		public static ClasseEcriture ConvertirClasseEcritureEdition(string classeEcriture)
		{
			// Any other code falls through to Extracomptable, including null or "GE". "gy" gives
			// Normale here and is also counted as included by
			// ConvertirEstInclusExtraComptableEdition.
			if (string.Equals(classeEcriture, "ge", System.StringComparison.Ordinal)
					|| string.Equals(classeEcriture, "gy", System.StringComparison.Ordinal))
			{
				return ClasseEcriture.Normale;
			}
			else
			{
				return ClasseEcriture.Extracomptable;
			}
		}

		public static Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant? ConvertirTypeSoldeEdition(string sensMontant)
		{
			// Null, empty and "I" give no sign. Every other value that is not "D" is read as
			// Credit, so "C" and "X" both give Credit.
			if (string.IsNullOrEmpty(sensMontant) || string.Equals(sensMontant, "I", System.StringComparison.Ordinal))
			{
				return null;
			}
			else if (string.Equals(sensMontant, "D", System.StringComparison.Ordinal))
			{
				return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant.Debit;
			}
			else
			{
				return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant.Credit;
			}
		}

		public static bool ConvertirEstInclusExtraComptableEdition(string classeEcriture)
		{
			return string.Equals(classeEcriture, "fy", System.StringComparison.Ordinal)
					|| string.Equals(classeEcriture, "gy", System.StringComparison.Ordinal)
					|| string.Equals(classeEcriture, "ly", System.StringComparison.Ordinal);
		}

		public static ModeFiscalGestion ConvertirModeFiscalGestion(string classeEcriture)
		{
			if (string.Equals(classeEcriture, "fy", System.StringComparison.Ordinal)
					|| string.Equals(classeEcriture, "fi", System.StringComparison.Ordinal))
			{
				return ModeFiscalGestion.Fiscal;
			}
			else
			{
				return ModeFiscalGestion.Gestion;
			}
		}

		public static bool ConvertirEstExclusEcritureMixte(string classeJnl)
		{
			// classeJnl must not be null, because Equals is called on the instance here rather
			// than through the static string.Equals used above.
			return classeJnl.Equals("clfis") || classeJnl.Equals("clges") || classeJnl.Equals("clana");
		}
	}
}
