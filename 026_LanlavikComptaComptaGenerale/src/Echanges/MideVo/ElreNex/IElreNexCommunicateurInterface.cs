using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
	/// <summary>
	/// Interface pour la communication avec Ami et Compta
	/// </summary>
	public interface IElreNexCommunicateurInterface
	{
		/// <summary>
		/// Met à jour les dossiers Ami Comptabilité avec les dossiers passés en paramètre. 
		/// Renvoi la liste des dossiers non mis à jour uniquement
		/// </summary>
		/// <param name="dossiersElreNex">Erp Echange</param>
		/// <returns>Liste des dossiers non mis à jour</returns>
		BusinessResult<ElreNexEtatDossiersRetour> MettreAJourEtatDossiers(ElreNexEtatDossiers dossiersElreNex);
	}
}
