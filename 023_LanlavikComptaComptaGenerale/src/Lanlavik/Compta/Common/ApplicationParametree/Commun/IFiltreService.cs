using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Contrat commun des services qui mémorisent le dernier filtre d'un écran pour un utilisateur.
    /// </summary>
    /// <typeparam name="TFiltre">Type du filtre mémorisé.</typeparam>
    public interface IFiltreService<TFiltre>
    {
        /// <summary>
        /// Obtient le dernier filtre enregistré pour l'écran et l'utilisateur.
        /// </summary>
        BusinessResult<TFiltre> ObtenirDernierFiltre(string ecranId, string utilisateurId);

        /// <summary>
        /// Enregistre le filtre de l'écran pour l'utilisateur.
        /// </summary>
        BusinessResult EnregistrerFiltre(string ecranId, string utilisateurId, TFiltre filtre);
    }
}
