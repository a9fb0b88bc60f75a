using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Filter for the collected-VAT view, with one code and rate pair each for clients, suppliers
    /// and other operations. Null on either side means that part of the pair is not set.
    /// </summary>
    [DataContract]
    public class FiltreConsultationTVAEncaisUI
    {
        /// <summary>
        /// TVA id des autres opérations
        /// </summary>
        [DataMember]
        public Guid? TvaIdAutres { get; set; }

        /// <summary>
        /// TVA id des clients
        /// </summary>
        [DataMember]
        public Guid? TvaIdClients { get; set; }

        /// <summary>
        /// TVA id des fournisseurs
        /// </summary>
        [DataMember]
        public Guid? TvaIdFournisseurs { get; set; }

        /// <summary>
        /// TVA Taux des autres opérations
        /// </summary>
        [DataMember]
        public decimal? TvaTauxAutres { get; set; }

        /// <summary>
        /// TVA Taux des clients
        /// </summary>
        [DataMember]
        public decimal? TvaTauxClients { get; set; }

        /// <summary>
        /// TVA Taux des fournisseurs
        /// </summary>
        [DataMember]
        public decimal? TvaTauxFournisseurs { get; set; }
    }
}
