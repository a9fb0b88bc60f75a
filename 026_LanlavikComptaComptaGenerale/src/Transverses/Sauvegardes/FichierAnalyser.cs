using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    /// <summary>
    /// Fichier spécifique à la sauvegarde des exercices comptables
    /// </summary>
    public class FichierAnalyser : IFichierAnalyser
    {
        /// <summary>
        /// Obtenir les attributs de sauvegarde contenues dans l'archive
        /// </summary>
        /// <param name="fileName">Chemin d'accès au fichier</param>
        /// <returns>Attributs de sauvegarde ou null si l'archive n'est pas auditable</returns>
        public AttributSauvegardeV1 ObtenirAttributSauvegarde(string fileName)
        {
            // A null result means the archive is not auditable. SauvegardeAnalyser relies on this
            // to set EstAuditable.
            return SauvegardeHelper.ObtenirAttributSauvegarde(fileName);
        }
    }
}
