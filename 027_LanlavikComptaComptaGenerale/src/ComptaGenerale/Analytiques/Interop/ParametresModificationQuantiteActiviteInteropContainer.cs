/*
 * Wraps a list of ParametresModificationQuantiteActiviteInterop under one data-contract root so
 * several changes travel together.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    [DataContract(Namespace = "")]
    public class ParametresModificationQuantiteActiviteInteropContainer
    {
        [DataMember]
        public List<ParametresModificationQuantiteActiviteInterop> Items { get; set; }
    }
}
