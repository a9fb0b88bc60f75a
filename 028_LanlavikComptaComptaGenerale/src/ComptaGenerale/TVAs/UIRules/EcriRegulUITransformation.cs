using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
	/// <summary>
	/// Classe statique contenant les méthodes de passage d'une entité à une autre
	/// </summary>
	public static class EcriRegulUITransformation
	{
		#region publiques
        /// <summary>
        /// Méthode permettant de convertir une écriture en EcriRegulUI
        /// </summary>
        /// <param name="ecriture">écriture</param>
        /// <returns>BusinessResult<EcriRegulUI></returns>
		public static BusinessResult<EcriRegulUI> EcritureVersEcriRegulUI(Ecriture ecriture)
		{
			// Keeps only the entry id and its journal id; no other entry data is copied.
			EcriRegulUI ecriRegulUI = new EcriRegulUI()
			{
				EcritureId = ecriture.Id, JournaId = ecriture.EcritureInfosBase.JournalId
			};
			var businessResult = new BusinessResult<EcriRegulUI>() { Value = ecriRegulUI};
			return businessResult;
		}
		#endregion

	}
}
