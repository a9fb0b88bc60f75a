using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Interop
{
    /// <summary>
    /// Root of a stock exchange payload; Order fixes element order, which the data contract
    /// serializer enforces on reading.
    /// </summary>
    [DataContract(Namespace = "")]
    public class LigneStockInteropCollectionContainer
    {
        /// <summary>
        /// Exercice de saisie des lignes de stocks (Valeur par défaut à -1 si non renseigné)
        /// </summary>
        [DataMember(Order = 0)]
        public int Exercice { get; set; }

        /// <summary>
        /// Liste des lignes de stocks
        /// </summary>
        [DataMember(Order = 1)]
        public List<LigneStockInterop> ListeLigneStock { get; set; }

        /// <summary>
        /// Liste des paramétrages de stocks optionnel
        /// </summary>
        [DataMember(Order = 2)]
        public List<ParametrageStockInterop> ListeParametrageStock { get; set; } 
    }
}
