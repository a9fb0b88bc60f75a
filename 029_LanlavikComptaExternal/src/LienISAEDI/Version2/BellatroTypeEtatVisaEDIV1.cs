using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// État de la demande de visa d'un EDI (mêmes noms que l'état interne, auquel il se rapporte par le nom)
    /// </summary>
    [DataContract]
    public enum BellatroTypeEtatVisaEDIV1
    {
        [EnumMember]
        NonDemande,
        [EnumMember]
        Accepte,
        [EnumMember]
        Refuse
    }
}
