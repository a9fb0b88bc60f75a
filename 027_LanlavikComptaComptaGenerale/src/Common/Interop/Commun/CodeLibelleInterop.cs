using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Commun
{
    /// <summary>
    /// Model de données d'un code libelle pour l'interop
    /// </summary>
    [DataContract(Namespace = "")]
    public class CodeLibelleInterop
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        [DataMember(Order = 0)]
        public string Code { get; set; }
        /// <summary>
        /// Gets or sets the libelle.
        /// </summary>
        /// <value>
        /// The libelle.
        /// </value>
        [DataMember(Order = 0)]
        public string Libelle { get; set; }
    }
}
