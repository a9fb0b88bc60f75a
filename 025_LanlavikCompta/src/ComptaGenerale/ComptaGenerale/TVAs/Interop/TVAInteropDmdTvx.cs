namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Interop
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// With Namespace set to an empty string, the serialized elements are unqualified. The Order
    /// values fix element order on the wire.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TVAInteropDmdTvx
    {
        /// <summary>
        /// Changing these Order values changes the serialized layout, which other parties reading
        /// it would have to follow.
        /// </summary>
        [DataMember(Order = 0)]
        /// <summary>
        /// Date de debut sur laquelle sera calculé la période.
        /// </summary>
        public DateTime DateDebutPeriode { get; set; }
        [DataMember(Order = 1)]
        /// <summary>
        /// Date de fin sur laquelle sera calculé la période.
        /// </summary>
        public DateTime DateFinPeriode { get; set; }
        [DataMember(Order = 2)]
        /// <summary>
        /// Id du dossier pour lequel la demande est réalisée.
        /// </summary>
        public Guid DossierId { get; set; }
    }
}
