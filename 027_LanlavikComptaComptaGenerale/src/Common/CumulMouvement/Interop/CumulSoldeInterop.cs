using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.CumulMouvement.Interop
{
    /// <summary>
    /// Une valeur de cumul solde calculé : la différence de cumul débit - cumul crédit.
    /// </summary>
    [DataContract(Namespace = "")]
    public class CumulSoldeInterop
    {
        /// <summary>
        /// La valeur de cumul solde
        /// </summary>
        [DataMember(Order = 0)]
        public Decimal CumulSolde { get; set; }
    }
}
