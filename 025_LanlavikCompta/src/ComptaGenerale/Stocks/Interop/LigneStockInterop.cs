using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Interop
{
    /// <summary>
    /// An empty namespace keeps the exchanged XML free of a contract namespace, so other software
    /// can read plain element names.
    /// </summary>
    [DataContract(Namespace = "")]
    public class LigneStockInterop
    {
        /// <summary>
        /// Classe de stock
        /// </summary>
        [DataMember(Order = 0)]
        public string Classe { get; set; }
        /// <summary>
        /// Catégorie de stock
        /// </summary>
        [DataMember(Order = 1)]
        public string Categorie { get; set; }
        /// <summary>
        /// Code de ligne (mouvement de stock)
        /// </summary>
        [DataMember(Order = 2)]
        public int CodeLigne { get; set; }
        /// <summary>
        /// Libellé de ligne
        /// </summary>
        [DataMember(Order = 3)]
        public string Libelle { get; set; }
        /// <summary>
        /// Quantité 1
        /// </summary>
        [DataMember(Order = 4)]
        public decimal Quantite1 { get; set; }
        /// <summary>
        /// Quantité 2
        /// </summary>
        [DataMember(Order = 5)]
        public decimal Quantite2 { get; set; }
        /// <summary>
        /// Prix unitaire fiscal
        /// </summary>
        [DataMember(Order = 6)]
        public decimal PrixUnitaireFiscal { get; set; }
        /// <summary>
        /// Montant de la valeur fiscale
        /// </summary>
        [DataMember(Order = 7)]
        public decimal MontantValeurFiscale { get; set; }
        /// <summary>
        /// Code des activités
        /// </summary>
        [DataMember(Order = 8)]
        public string CodeActivite { get; set; }
        /// <summary>
        /// Code des découpes
        /// </summary>
        [DataMember(Order = 9)]
        public string CodeDecoupe { get; set; }
        /// <summary>
        /// Liste des affectations analytiques de la ligne de stock
        /// </summary>
        [DataMember]
        public List<LigneAffectationAnaLigneStock> ListeAffectationsAnalytiques { get; set; }
    }
}
