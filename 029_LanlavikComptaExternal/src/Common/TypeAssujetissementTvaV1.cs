using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Type d'assujettissement à la TVA.
    /// </summary>
    [DataContract]
    public class TypeAssujetissementTvaV1
    {
        /// <summary>
        /// Code du type d'assujettissement.
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé du type d'assujettissement.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
