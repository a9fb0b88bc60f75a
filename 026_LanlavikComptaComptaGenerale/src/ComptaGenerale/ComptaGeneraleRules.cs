/*
 * Turns debit/credit pairs into signed balances or amounts according to an account's normal side,
 * and converts between amounts and percentages. Null amounts count as zero in balances. The
 * percentage helpers round through ArrondirMontant with the requested number of decimals, and
 * NullSiZero turns zero or missing results into null.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale;

public static class ComptaGeneraleRules
{
	/// <summary>
	/// Subtracts the opposite side from the normal side, with nulls read as zero: debit 100 and
	/// credit 40 give 60 for a Debit account and -60 for a Credit account.
	/// </summary>
	public static decimal ObtenirSoldeSelonSensNormal(decimal? montantDebit, decimal? montantCredit, TypeSolde sensNormal)
	{
		if (sensNormal == TypeSolde.Debit)
		{
			return montantDebit.GetValueOrDefault() - montantCredit.GetValueOrDefault();
		}
		return montantCredit.GetValueOrDefault() - montantDebit.GetValueOrDefault();
	}

	/// <summary>
	/// Only one side is used: the credit amount when it has a value, otherwise the debit amount. It
	/// is negated when that side differs from the normal side, so credit 50 with a Debit sense
	/// gives -50. With both amounts null, montantDebit.Value throws InvalidOperationException.
	/// </summary>
	public static decimal ObtenirMontantSelonSensNormal(decimal? montantDebit, decimal? montantCredit, SensMontant sensNormal)
	{
		if (montantCredit.HasValue)
		{
			if (sensNormal == SensMontant.Debit)
			{
				return montantCredit.Value * -1m;
			}
			return montantCredit.Value;
		}
		if (sensNormal == SensMontant.Credit)
		{
			return montantDebit.Value * -1m;
		}
		return montantDebit.Value;
	}

	/// <summary>
	/// Same arithmetic as the TypeSolde overload, keyed on SensMontant instead.
	/// </summary>
	public static decimal ObtenirSoldeSelonSensNormal(decimal? montantDebit, decimal? montantCredit, SensMontant sensNormal)
	{
		if (sensNormal == SensMontant.Debit)
		{
			return montantDebit.GetValueOrDefault() - montantCredit.GetValueOrDefault();
		}
		return montantCredit.GetValueOrDefault() - montantDebit.GetValueOrDefault();
	}

	public static decimal? CalculerPourcentageAPartirMontant(decimal? montant, decimal? montantTotal, int nbDecimales)
	{
		decimal? num = montantTotal;
		decimal num2 = default(decimal);
		// A missing or zero total returns null before the division, which would otherwise throw
		// DivideByZeroException; a null montant still yields 0, for example 25 of 200 gives 12.5.
		if (!montantTotal.HasValue || ((num.GetValueOrDefault() == num2) & num.HasValue))
		{
			return null;
		}
		return (montant.GetValueOrDefault() * 100m / montantTotal.GetValueOrDefault()).ArrondirMontant(nbDecimales);
	}

	public static decimal? CalculerPourcentageAPartirMontant(decimal? montant, decimal? montantTotal, int nbDecimales, bool nullSiZero)
	{
		decimal? result = CalculerPourcentageAPartirMontant(montant, montantTotal, nbDecimales);
		if (nullSiZero)
		{
			return NullSiZero(result);
		}
		return result;
	}

	public static decimal? AppliquerPourcentage(decimal? decimale, decimal pourcentage, int nbDecimales)
	{
		if (!decimale.HasValue)
		{
			return null;
		}
		return (decimale.Value * pourcentage / 100m).ArrondirMontant(nbDecimales);
	}

	/// <summary>
	/// Null inputs count as zero, and a zero result becomes null; a total of 200 at 12.5 gives 200
	/// / 100 * 12.5 = 25.
	/// </summary>
	public static decimal? CalculerMontantAPartirPourcentage(decimal? pourcentage, decimal? montantTotal, int nbDecimales)
	{
		return NullSiZero((montantTotal.GetValueOrDefault() / 100m * pourcentage.GetValueOrDefault()).ArrondirMontant(nbDecimales));
	}

	public static decimal? NullSiZero(decimal? valeur)
	{
		if (!valeur.HasValue || valeur == 0m)
		{
			return null;
		}
		return valeur;
	}
}
