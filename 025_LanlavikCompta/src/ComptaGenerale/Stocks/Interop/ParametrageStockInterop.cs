using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Interop
{
    /// <summary>
    /// Stock settings row for exchange, the interop form of an account range with its store and
    /// in-progress classes and categories.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParametrageStockInterop
    {
        /// <summary>
        /// Compte début
        /// </summary>
        [DataMember(Order = 0)]
        public string CompteDebut { get; set; }
        /// <summary>
        /// Compte fin
        /// </summary>
        [DataMember(Order = 1)]
        public string CompteFin { get; set; }
        /// <summary>
        /// Classse de stock en magasin
        /// </summary>
        [DataMember(Order = 2)]
        public string ClasseEnMagasin { get; set; }
        /// <summary>
        /// Clase de stock en cours
        /// </summary>
        [DataMember(Order = 3)]
        public string ClasseEnCours { get; set; }
        /// <summary>
        /// Catégorie de stock en magasin
        /// </summary>
        [DataMember(Order = 4)]
        public string CategorieEnMagasin { get; set; }
        /// <summary>
        /// Catégorie de stock en cours
        /// </summary>
        [DataMember(Order = 5)]
        public string CategorieEnCours { get; set; }
    }
}
