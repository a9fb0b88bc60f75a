using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Ligne d'affectation analytique d'une ligne de stock.
    /// </summary>
    [DataContract]
    public class LigneAffectationAnaLigneStock : LigneAffectationAnalytique
    {
        /// <summary> Code de la ligne de stock. </summary>
        [DataMember]
        public int CodeLigne { get; set; }

        /// <summary> Classe de la ligne de stock. </summary>
        [DataMember]
        public string Classe { get; set; }

        /// <summary> Catégorie de la ligne de stock. </summary>
        [DataMember]
        public string Categorie { get; set; }
    }
}
