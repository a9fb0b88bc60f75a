namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// A wrapper for the segments of one interface.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ListeSegmentInteropContainer
    {
        [DataMember(Order = 0)]
        public List<SegmentInterop> Items { get; set; }
    }
}
