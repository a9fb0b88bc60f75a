namespace Lanlavik.CFGIP.Common.Merger
{
    using Lanlavik.Data;

    /// <summary>
    /// Interface qui décrit les méthodes d'implementation pour l'injection de code SQL pour Integrateur
    /// </summary>
    public interface IIntegrateur
    {        
        /// <summary>
        /// Intégration des données de la table MERGETABLExx dans la table MERGETABLECOLUMN.
        /// </summary>
        /// <returns>Résultat de l'opération.</returns>
        BusinessResult Integrer();
    }
}
