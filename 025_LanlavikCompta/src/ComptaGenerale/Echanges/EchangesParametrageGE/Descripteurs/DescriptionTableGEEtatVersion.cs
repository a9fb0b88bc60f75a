using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
	/// <summary>
	/// Descripteur interne pour les tables "détail".
	/// </summary>
	public abstract class DescriptionTableGEEtatVersion : DescriptionTableGEEtat
	{
		/// <summary>
		/// Retourne la colonne contenant l'indication du numéro de version.
		/// </summary>
		/// <returns>Colonne contenant l'indication du numéro de version.</returns>
		public abstract System.Data.DataColumn DonnerColonneNoVersion();
    }
}
