/*
 * Lists the states an EDI processing can report, used as the nullable Etat of a processing record.
 */
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// État d'un traitement EDI
    /// </summary>
    [DataContract]
    public enum BellatroTypeEtatEDIV1
    {
        /// <summary>
        /// Without a Value, EnumMember serializes the member name, so renaming any member changes
        /// the wire format.
        /// </summary>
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
