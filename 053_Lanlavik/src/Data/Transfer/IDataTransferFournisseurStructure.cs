using System.Data;

namespace Lanlavik.Data.Transfer
{
    /// <summary>
    /// Intégration commune pour les fournisseurs de schéma
    /// </summary>
    public interface IDataTransferFournisseurStructure
    {
        /// <summary>
        /// Applique la structure au DataSet
        /// </summary>
        /// <param name="dataSet">Le Dataset à enrichir</param>
        /// <param name="conceptName">Nom du container</param>
        void AppliquerStructureDataset(DataSet dataSet, string conceptName);
    }
}
