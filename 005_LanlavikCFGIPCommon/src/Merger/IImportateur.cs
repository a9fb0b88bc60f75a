namespace Lanlavik.CFGIP.Common.Merger
{
    using Lanlavik.Data;

    /// <summary>
    /// Interface qui décrit les méthodes d'implementation pour l'injection de code SQL pour Importateur
    /// </summary>
    public interface IImportateur
    {        
        /// <summary>
        /// Importation des colonnes de la table MERGETABLECOLUMN.
        /// </summary>
        /// <returns>Résultat de l'opération.</returns>
        BusinessResult Importer();
    }
}
