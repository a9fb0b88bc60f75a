/*
 * Serialised as a DataContract, it holds the unpaid-VAT view for one tiers account: the account
 * Guid, the DeclTVATiersNonReglee rows and the DeclarationTVATiersMvtDetailUI movement details.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class ConsultationTVANonRegleeUI
    {
        [DataMember]
        public Guid CompteTiersId { get; set; }

        [DataMember]
        public List<DeclTVATiersNonReglee> ListeTVATiersNonReglee { get; set; }

        [DataMember]
        public List<DeclarationTVATiersMvtDetailUI> ListeDeclTVATiersMvtDetail { get; set; }
    }
}
