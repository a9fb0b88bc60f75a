using Lanlavik.Data;
using Lanlavik.Reporting;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Enumération représentant les différents types de publication lors de la sauvegarde
    /// </summary>
    public enum TypePublicationFichier
    {
        /// <summary>
        /// Aucune publication
        /// </summary>
        Aucune,
        /// <summary>
        /// Publication sur la plateforme A2
        /// </summary>
        Plateforme,
        /// <summary>
        /// Publication sur la base collaborative interne
        /// </summary>
        BaseCollaborative,
        /// <summary>
        /// Publication dans la base de production du dossier
        /// </summary>
        BaseProduction,
        /// <summary>
        /// Publication dans le répertoire de transfert TPS
        /// </summary>
        RepertoireTPS,
        /// <summary>
        /// Aucune publication : le client est en consultation
        /// </summary>
        Consultation
    }
}
