using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Réalisation des déclarations de TVA du dossier
    /// </summary>
    [DataContract]
    public enum BellatroRealisationDeclarationTVAV2
    {
        [EnumMember]
        PRODUCTION,
        [EnumMember]
        VALIDATION,
        [EnumMember]
        Debit,
        [EnumMember]
        Encaissement
    }
}
