/*
 * Date range whose two bounds are non-nullable, so a missing element yields DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    [DataContract]
    public class IntervalDate
    {
        [DataMember]
        public DateTime DateDebut { get; set; }

        [DataMember]
        public DateTime DateFin { get; set; }
    }
}
