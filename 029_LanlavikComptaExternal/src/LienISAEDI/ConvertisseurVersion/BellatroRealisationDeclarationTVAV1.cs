using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Réalisation des déclarations de TVA du dossier
    /// </summary>
    [DataContract]
    public enum BellatroRealisationDeclarationTVAV1
    {
        [EnumMember]
        PRODUCTION,
        [EnumMember]
        VALIDATION
    }
}
