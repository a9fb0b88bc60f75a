/*
 * Identifies the credit note transaction to delete by its id and carries the date of the deletion.
 */
using System;
using System.Runtime.Serialization;
namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    [DataContract]
    public class TransactionAvoirSuppression
    {
        [DataMember]
        public Guid TransactionAvoirId { get; set; }
        [DataMember]
        public DateTime Date { get; set; }
    }
}
