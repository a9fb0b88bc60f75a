/*
 * Adjusts a stock-derived analytic base against a reference base, and computes a base from a
 * percentage. CorrigerAssietteStock keeps the stock amount within the reference amount's sign and
 * size. CalculerAssiette chooses a decimal count through ObtenirNombreDecimaleAssiette and passes
 * it to the shared percentage calculation.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
	public static class ConsultationGLAnalytiqueRules
	{
		/// <summary>
		/// A null or zero stock base gives null, and so does a stock base whose sign is opposite to
		/// assiette. A stock base larger in magnitude is capped at assiette, and a null assiette
		/// leaves it unchanged. With assiette 100: a stock base of 150 gives 100, 60 gives 60 and
		/// -20 gives null. With assiette -100: -150 gives -100 and 30 gives null.
		/// </summary>
		public static decimal? CorrigerAssietteStock(decimal? assietteStock, decimal? assiette)
		{
			bool flag = assietteStock != null;
			if (flag)
			{
				decimal? num = assietteStock;
				decimal? num2 = 0m;
				bool flag2 = num.GetValueOrDefault() == num2.GetValueOrDefault() && num != null;
				if (flag2)
				{
					return null;
				}
				bool flag3 = assiette != null;
				if (flag3)
				{
					bool flag4 = assiette.Value < 0m;
					if (flag4)
					{
						bool flag5 = assietteStock.Value < assiette.Value;
						if (flag5)
						{
							return assiette;
						}
						num = assietteStock;
						num2 = 0m;
						bool flag6 = num.GetValueOrDefault() > num2.GetValueOrDefault() && num != null;
						if (flag6)
						{
							return null;
						}
					}
					else
					{
						bool flag7 = assietteStock.Value > assiette.Value;
						if (flag7)
						{
							return assiette;
						}
						num = assietteStock;
						num2 = 0m;
						bool flag8 = num.GetValueOrDefault() < num2.GetValueOrDefault() && num != null;
						if (flag8)
						{
							return null;
						}
					}
				}
			}
			return assietteStock;
		}

		public static decimal? CalculerAssiette(decimal? pourcentage, decimal? assietteVentilation, TypeVentilationStocks typeVentilationStocks, int nbDecimalesArrondiMontant)
		{
			return ComptaGeneraleRules.CalculerMontantAPartirPourcentage(pourcentage, assietteVentilation, ConsultationGLAnalytiqueRules.ObtenirNombreDecimaleAssiette(typeVentilationStocks, nbDecimalesArrondiMontant));
		}

		/// <summary>
		/// Quantity-based and undefined splitting round to 4 decimals, and amount-based splitting
		/// uses the caller's amount rounding.
		/// </summary>
		private static int ObtenirNombreDecimaleAssiette(TypeVentilationStocks typeVentilationStocks, int nbDecimalesArrondiMontant)
		{
			switch (typeVentilationStocks)
			{
			case TypeVentilationStocks.ParQuantite:
				return 4;
			case TypeVentilationStocks.ParMontant:
				return nbDecimalesArrondiMontant;
			case TypeVentilationStocks.Indefini:
				return 4;
			default:
				// Any enum value not listed rounds to 0 decimals.
				return 0;
			}
		}
	}
}
