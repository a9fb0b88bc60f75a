#region using
using System.Runtime.Serialization;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Interop : Données control decimal nullable
    /// </summary>
    [DataContract(Namespace = "")]
    public class CurrencyInteropNullable
    {
        /// <summary>
        /// Gets or sets - Vide ?
        /// </summary>
        /// <value><c>true</c> if this instance is null; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 0)]
        public bool EstNull { get; set; }

        /// <summary>
        /// Gets or sets - decimal
        /// </summary>
        /// <value>The valeur.</value>
        /// <remarks>
        /// </remarks>
        [DataMember(Order = 1)]
        public decimal Valeur { get; set; }
    }
}
