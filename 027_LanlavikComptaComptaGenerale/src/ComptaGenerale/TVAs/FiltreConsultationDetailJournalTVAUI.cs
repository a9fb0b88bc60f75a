using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Filter for the VAT journal detail view. Id and rate are nullable so an unselected row means
    /// "no filter" instead of an empty identifier or a zero rate.
    /// </summary>
    [DataContract]
    public class FiltreConsultationDetailJournalTVAUI
    {
        /// <summary>
        /// Whether only lines with a difference are shown.
        /// </summary>
        [DataMember]
        public bool EstAvecEcart { get; set; }

        /// <summary>
        /// Code TVA de la ligne sélectionnée
        /// </summary>
        [DataMember]
        public Guid? IdTVA { get; set; }
     
        /// <summary>
        /// Taux TVA de la ligne sélectionnée
        /// </summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }

        /// <summary>
        /// Code and rate pairs offered to the filter; null until assigned.
        /// </summary>
        [DataMember]
        public List<CodeTauxTVA> ListeCodeTauxTva { get; set; }
        
    }
}
