using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Balance
{
    /// <summary>
    /// Model de données pour le retour de type 'Nombre d'écritures par mouvement'
    /// </summary>
    [DataContract(Namespace = "")]
    public class NbEcriMvtInterop
    {
        /// <summary>
        /// Gets or sets the nb.
        /// </summary>
        /// <value>
        /// The nb.
        /// </value>
        [DataMember(Order = 0)]
        public Int32 Nb { get; set; }
    }
}
