/*
 * Data contract with optional DateDebut and DateFin; nothing here checks their order.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FacturX.Extended
{
    [DataContract]
    public class FacturXParamsExtendedPeriodeFacturation
    {
        [DataMember]
        public DateTime? DateDebut { get; set; }

        [DataMember]
        public DateTime? DateFin { get; set; }
    }
}
