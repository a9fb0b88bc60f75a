using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Ligne d'affectation analytique d'un mouvement de stock appro (en magasin, en cours ou consommé).
    /// </summary>
    [DataContract]
    public class LigneAffectationAnaStockAppro : LigneAffectationAnalytique
    {
        /// <summary> Type du mouvement de stock appro auquel la ligne appartient. </summary>
        [DataMember]
        public TypeMouvementStockAppro TypeMouvementStockAppro { get; set; }
    }
}
