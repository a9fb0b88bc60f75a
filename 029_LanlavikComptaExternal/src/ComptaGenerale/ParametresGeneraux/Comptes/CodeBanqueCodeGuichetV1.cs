using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Couple code banque / code guichet et libellé de la banque
    /// </summary>
    [DataContract]
    public class CodeBanqueCodeGuichetV1
    {
        /// <summary>
        /// Code banque
        /// </summary>
        [DataMember]
        public string CodeBanque { get; set; }

        /// <summary>
        /// Code guichet
        /// </summary>
        [DataMember]
        public string CodeGuichet { get; set; }

        /// <summary>
        /// Libellé de la banque
        /// </summary>
        [DataMember]
        public string LibelleBanque { get; set; }
    }
}
