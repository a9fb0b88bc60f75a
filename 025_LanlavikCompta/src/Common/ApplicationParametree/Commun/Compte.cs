using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Structure d'échange d'un compte
    /// </summary>
    [DataContract]
    public class Compte
    {
        /// <summary>
        /// Le code du compte est la clef du dictionnaire associé
        /// </summary>
        [DataMember, Key]
        public string Code { get; set; }
        
        /// <summary>
        /// Le numéro du compte
        /// </summary>
        [DataMember]
        public string Numero { get; set; }
    }
}
