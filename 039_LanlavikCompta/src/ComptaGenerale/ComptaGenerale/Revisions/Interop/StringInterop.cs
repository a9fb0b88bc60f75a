#region using
using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Interop : Chaîne de caractères
    /// </summary>
    [DataContract(Namespace = "")]
    public class StringInterop
    {
        /// <summary>
        /// Gets or sets - Valeur
        /// </summary>
        /// <value>The valeur.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public string Valeur { get; set; }
    }

    /// <summary>
    /// Interop : Conteneur de string pour les collections de string
    /// </summary>
    [DataContract(Namespace = "")]
    public class StringInteropCollectionContainer
    {
        /// <summary>
        /// Gets or sets - List items
        /// </summary>
        /// <value>The items.</value>
        /// <remarks>
        /// </remarks>
        [DataMember]
        public List<StringInterop> Items { get; set; }
    }
}
