/*
 * Serialised as a DataContract, it carries the choices for closing a VAT return: an optional
 * regularisation journal, an optional new VAT reference date, a definitive-validation flag, the
 * TeletransmissionUI data and the DeclarationTVA itself.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class ClotureDeclarationTVAUI
    {
        [DataMember]
        public Guid? JournalEcriRegulId { get; set; }

        [DataMember]
        public DateTime? NouvDateRefTVA { get; set; }

        [DataMember]
        public bool EstValidationDefinitiveEcri { get; set; }

        [DataMember]
        public TeletransmissionUI Teletransmission { get; set; }

        [DataMember]
         public DeclarationTVA DeclarationTVA { get; set; }
    }
}
