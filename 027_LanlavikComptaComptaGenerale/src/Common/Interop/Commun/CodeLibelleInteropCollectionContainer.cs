using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Commun
{
    /// <summary>
    /// Permet de renvoyer un container contenant un CodeLibelleInterop
    /// </summary>
    [DataContract(Namespace = "")]
    public class CodeLibelleInteropCollectionContainer
    {
        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        [DataMember(Order = 0)]
        public List<CodeLibelleInterop> Items { get; set; }
    }
}
