/*
 * Names the refund operation to cancel by its Id and gives the cancellation date.
 */
using System;
using System.Runtime.Serialization;
namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    [DataContract]
    public class OperationAvoirRemboursementAnnulation
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public DateTime Date { get; set; }
    }
}
