using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Solde d'un compte
    /// </summary>
    [DataContract]
    public class SoldeCompteV1
    {
        /// <summary>
        /// Numéro du compte
        /// </summary>
        [DataMember]
        public string Compte { get; set; }

        /// <summary>
        /// Sens du solde
        /// </summary>
        [DataMember]
        public TypeSoldeV1 TypeSolde { get; set; }

        /// <summary>
        /// Montant du solde (valeur absolue)
        /// </summary>
        [DataMember]
        public decimal Solde { get; set; }
    }
}
