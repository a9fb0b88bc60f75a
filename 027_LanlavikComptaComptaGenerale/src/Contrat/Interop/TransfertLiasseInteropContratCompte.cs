using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    /// <summary>
    /// Intervalle de comptes de contrat
    /// </summary>
    [DataContract(Namespace = "")]
    public class TransfertLiasseInteropContratCompte
    {
        /// <summary>
        /// Compte de début.
        /// </summary>
        /// <value>The compte debut.</value>
        [DataMember(Order = 0)]
        public string CompteDebut { get; set; }

        /// <summary>
        /// Compte de fin.
        /// </summary>
        /// <value>The compte fin.</value>
        [DataMember(Order = 1)]
        public string CompteFin { get; set; }
    }
}
