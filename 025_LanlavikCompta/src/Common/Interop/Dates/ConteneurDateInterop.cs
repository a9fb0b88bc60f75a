using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Interop.Dates
{
    /// <summary>
    /// Date échangée en interop.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ConteneurDateInterop
    {
        /// <summary>
        /// La date
        /// </summary>
        [DataMember]
        public DateTime Date { get; set; }
    }
}
