using System.Collections.Generic;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Injecteur de dépendances du transfert des données d'échanges avec les prestataires
    /// </summary>
    public interface IFournisseurLignes
    {
        /// <summary>
        /// Fournir l'information du répertoire à lister
        /// </summary>
        DirectoryInfo DirectoryInfo { get; }

        /// <summary>
        /// Fournir la liste des lignes du fichier
        /// </summary>
        /// <returns></returns>
        List<string> ObtenirLignes();
    }
}
