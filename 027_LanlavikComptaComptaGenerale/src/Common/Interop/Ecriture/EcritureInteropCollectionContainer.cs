using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture
{
    /// <summary>
    /// Permet de renvoyer un container contenant une liste de listes d'EcritureInterop
    /// </summary>
    [DataContract(Namespace = "")]
    public class EcritureInteropCollectionContainer
    {
        /// <summary>
        /// Collection d'items sous forme d'EcritureInterop
        /// </summary>
        [DataMember(Order = 0)]
        public List<EcritureInterop> Items { get; set; }
    }
}
