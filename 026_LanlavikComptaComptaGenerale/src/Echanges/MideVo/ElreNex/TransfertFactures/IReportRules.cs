using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures
{
	/// <summary>
	/// Interface des business rules des rapports de traitement
	/// </summary>
	public interface IReportRules
	{
		/// <summary>
		///Complète le report avec la fonction Update
		/// </summary>
		/// <param name="report">Report courant</param>
		/// <param name="message">Message pour le rapport</param>
		/// <returns>Retour conteneur comprenant les Success et les Erreur</returns>
		BusinessResult Complete(TreatmentReport report, string message);
	}
}
