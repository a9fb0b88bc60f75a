using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// <para>Nom : Code Banque - Code guichet</para>
    /// <para>Libellé : Code Banque - Code guichet</para>
    /// <para>Description : Code Banque - Code guichet</para>
    /// </summary>
    [DataContract]
    public class CodeBanqueCodeGuichet
    {
        /// <summary>
        /// Links a bank and branch code pair to the bank's label.
        /// </summary>
        [DataMember]
        public string CodeBanque { get; set; }
        [DataMember]
        public string CodeGuichet { get; set; }
        [DataMember]
        public string LibelleBanque { get; set; }
    }

}
