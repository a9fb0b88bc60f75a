using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Echange
{
    /// <summary>
    /// Classe représentant l'objet d'échange des TaxeFonciere du contrat
    /// </summary>
    [DataContract]
    public class TaxeFonciereContratEchange 
    {
        #region Propriétés
        /// <summary>
        /// Code du contrat associé à la taxe foncière
        /// </summary>
        [Key]
        [DataMember]
        public Guid ContratId { get; set; }

        /// <summary>
        /// Montant de la valeur locative de la taxe foncière
        /// </summary>
        [DataMember]
        public decimal? MontantValeurLocative { get; set; }

        /// <summary>
        /// Bien soumis à la taxe foncière
        /// </summary>
        [DataMember]
        public bool? SoumisTaxeFonciere { get; set; }

        #endregion
    }
}
