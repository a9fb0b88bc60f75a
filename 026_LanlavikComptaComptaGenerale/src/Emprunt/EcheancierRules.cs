using Lanlavik.Compta.Common;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	public static class EcheancierRules
	{
        /// <summary>
        /// Remaining capital after one instalment: opening capital minus the capital repaid plus
        /// any capital released. Capitalised interest is added only when capitalisation is not
        /// deferred to the end. Example: 10000 - 800 + 0 + 50 gives 9250, or 9200 when deferred.
        /// </summary>
        public static decimal CalculerMontantCapitalFinal(decimal montantCapitalInitial, decimal montantCapital, decimal montantCapitalVerse, decimal montantInteretsCapitalises, bool capitalisationFinDiffere)
		{
			return capitalisationFinDiffere ? montantCapitalInitial - montantCapital + montantCapitalVerse : montantCapitalInitial - montantCapital + montantCapitalVerse + montantInteretsCapitalises;
		}

		/// <summary>
		/// Méthode qui permet de calculer un montant d'une échéance
		/// </summary>
		/// <param name="montantCapital">Montant du capital à trasnformer en crédit</param>
		/// <param name="montantInterets">Montant des intérêts à trasnformer en charge</param>
		/// <param name="montantAssurances">Montant des assurances à trasnformer en charge</param>
		/// <param name="montantAutresFrais">Montant des autres frais à trasnformer en charge</param>
		public static decimal CalculerMontantEcheance(decimal montantCapital, decimal montantInterets, decimal montantAssurances, decimal montantAutresFrais)
		{
			// An instalment is the plain sum of its four parts, with no rounding applied here.
			// Example: 800 + 120 + 15 + 5 = 940.
			return montantCapital + montantInterets + montantAssurances + montantAutresFrais;
		}
	}
}
