/*
 * Interop record pairing an interval number with an account string, serialized with an empty
 * namespace and a fixed member order.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Interop
{
    [DataContract(Namespace = "")]    
    public class IntervalleCompteInteropEntity 
    {
        [DataMember(Order = 0)]
        public int NoIntervalle { get; set; }

        [DataMember(Order = 1)]
        public string Compte { get; set; }        
    }
}
