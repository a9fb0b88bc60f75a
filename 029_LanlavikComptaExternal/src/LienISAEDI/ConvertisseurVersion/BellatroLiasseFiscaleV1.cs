using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Liasse fiscale
    /// </summary>
    [DataContract]
    public class BellatroLiasseFiscaleV1 : BellatroDeclarationBaseV1
    {
        /// <summary>
        /// Liasse de groupe
        /// </summary>
        [DataMember]
        public bool? Groupe { get; set; }

        /// <summary>
        /// Résultat comptable
        /// </summary>
        [DataMember]
        public double? ResultatComptable { get; set; }

        /// <summary>
        /// Résultat fiscal
        /// </summary>
        [DataMember]
        public double? ResultatFiscal { get; set; }
    }
}
