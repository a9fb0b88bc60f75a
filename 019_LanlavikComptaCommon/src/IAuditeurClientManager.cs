using Lanlavik.Data;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Gestionnaire de l'auditeur client : informations d'utilisation relevées sur les dossiers du poste.
    /// </summary>
    public interface IAuditeurClientManager
    {
        /// <summary>
        /// Indique si des prévisions de trésorerie sont utilisées sur le dossier.
        /// </summary>
        /// <param name="codeDossier">Code du dossier</param>
        /// <returns>Vrai s'il y a au moins une prévision sur le dossier</returns>
        BusinessResult<bool> EstPrevisionTresorerieUtilisee(string codeDossier);
    }
}
