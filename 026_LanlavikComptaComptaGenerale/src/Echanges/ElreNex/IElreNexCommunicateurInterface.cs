using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex
{
    /// <summary>
    /// Interface d'accès aux méthodes pour communiquer avec ElreNex
    /// </summary>
    public interface IElreNexCommunicateurInterface
    {
        /// <summary>
        /// Mettre à jour l'état des dossiers à synhcroniser chez ElreNex.
        /// </summary>
        /// <param name="dossiersElreNex"> Les informations similaires à chaque dosseir à synchroniser.</param>
        /// <returns> Liste d'id de dossier à mettre à jour dans la base de données.</returns>
        BusinessResult<ElreNexEtatDossiersRetour> MettreAJourEtatDossiers(ElreNexEtatDossiers dossiersElreNex);
    }
}
