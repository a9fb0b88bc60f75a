/*
 * Wraps activation states in one serializable root; Items stays null if the incoming data omits
 * it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop
{
    [DataContract(Namespace = "")]
    public class EtatActivationFonctionnaliteInteropCollectionContainer
    {
        [DataMember(Order = 0)]
        public List<EtatActivationFonctionnaliteInterop> Items { get; set; }
    }
}
