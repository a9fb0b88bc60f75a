/*
 * Extends AffectationEcheance with the identifiers of a credit note and its transaction, two
 * optional amounts and a cancellation flag. All are serialized under their property names.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.AffectationEcheances;
using Lanlavik.Data; 

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    [DataContract]
    public class AffectationAvoir : AffectationEcheance
    {
       [DataMember]
       public System.Guid AvoirId { get; set; }
       [DataMember]
       public System.Guid TransactionAvoirId { get; set; }
       /// <summary>
       /// A null value means no amount was given, which is not the same as zero.
       /// </summary>
       [DataMember]
       public Nullable<decimal> MontantTropPeuRegle { get; set; }
       [DataMember]
       public Nullable<decimal> MontantEscompte { get; set; }
       [DataMember]
       public bool EstAnnulation { get; set; }
       
    }
}
