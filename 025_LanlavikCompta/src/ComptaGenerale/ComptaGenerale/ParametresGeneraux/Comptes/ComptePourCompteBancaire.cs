using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Short account view keyed on Id, used when choosing an account for a bank account.
    /// </summary>
    [DataContract]
    public class ComptePourCompteBancaire
    {
        /// <summary>
        /// ID du compte
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Numéro du compte
        /// </summary>
        [DataMember]
        public string NumeroCompte { get; set; }
        /// <summary>
        /// Libelle du compte 
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
