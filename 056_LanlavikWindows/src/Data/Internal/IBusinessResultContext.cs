using Lanlavik.Data;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Contexte qui regroupe les résultats métier produits pendant une session.
    /// </summary>
    public interface IBusinessResultContext
    {
        /// <summary>
        /// Indique si une session de résultats métier est ouverte.
        /// </summary>
        bool IsBusinessResultSession { get; }

        /// <summary>
        /// Ouvre une session de résultats métier.
        /// </summary>
        void BeginBusinessResultSession();

        /// <summary>
        /// Ferme la session de résultats métier.
        /// </summary>
        void EndBusinessResultSession();

        /// <summary>
        /// Prend en compte un résultat métier ; retourne vrai s'il ne porte pas d'erreur.
        /// </summary>
        bool CheckBusinessResultsPending(BusinessResult businessResult);
    }
}
