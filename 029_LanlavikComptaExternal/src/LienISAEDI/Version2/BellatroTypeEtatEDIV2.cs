/*
 * Lists the states an EDI processing run can report; BellatroTraitementEDIV2.Etat holds one, or
 * null when unset.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// État d'un traitement EDI
    /// </summary>
    [DataContract]
    public enum BellatroTypeEtatEDIV2
    {
        [EnumMember]
        OK,
        [EnumMember]
        ACK,
        [EnumMember]
        AV,
        [EnumMember]
        AVAS,
        [EnumMember]
        NOK
    }
}
