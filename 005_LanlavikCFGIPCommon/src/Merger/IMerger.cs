namespace Lanlavik.CFGIP.Common.Merger
{
    using Lanlavik.Data;

    /// <summary>
    /// Interface qui décrit les méthodes d'implementation pour l'injection de code SQL pour Merger.
    /// </summary>
    public interface IMerger
    {        
        /// <summary>
        /// Merger MERGERTABLECOLUMN et QUID.RAPPORTTABLECOLUMN
        /// </summary>
        /// <returns>Résultat de l'opération.</returns>
        BusinessResult Merge();
    }
}
