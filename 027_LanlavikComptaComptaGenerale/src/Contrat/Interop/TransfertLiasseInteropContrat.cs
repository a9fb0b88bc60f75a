using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Contrat.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    /// <summary>
    /// Classe de comptes de contrat avec cumul des montants associes
    /// </summary>
    [DataContract(Namespace = "")]
    public class TransfertLiasseInteropContrat
    {
        /// <summary>
        /// Numéro du compte.
        /// </summary>
        /// <value>The numero compte.</value>
        [DataMember(Order = 0)]
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Montants.
        /// </summary>
        /// <value>The montants.</value>
        [DataMember(Order = 1)]
        public decimal[][] Montants { get; set; }
    }
}
