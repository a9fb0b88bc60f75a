using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Interop
{
    /// <summary>
    /// Représente la période de positionnement d'une situation de stocks pour 
    /// comprendre à quelle position il faudra insérer les entrées de stocks
    /// </summary>
    [DataContract(Namespace = "")]
    public class SituationStocksInterop
    {
        /// <summary>
        /// Exercice de saisie des lignes de stocks (Valeur par défaut à -1 si non renseigné)
        /// </summary>
        [DataMember(Order = 0)]
        public int Exercice { get; set; }
        /// <summary>
        /// Donnée nécessaire pour trouver la période d'insertion.
        /// Format AAAAMM
        /// </summary>
        [DataMember(Order = 1)]
        public string DateSituation { get; set; }
    }
}
