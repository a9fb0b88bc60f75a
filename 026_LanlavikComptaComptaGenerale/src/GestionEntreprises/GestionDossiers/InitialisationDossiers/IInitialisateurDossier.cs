using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat présent pour toutes les classes qui initialisent une informations dans le dossier
    /// </summary>
    public interface IInitialisateurDossier
    {
        /// <summary>
        /// Lancer l'initalisation.
        /// </summary>
        /// <returns></returns>
        BusinessResult Initialiser();
    }
}
