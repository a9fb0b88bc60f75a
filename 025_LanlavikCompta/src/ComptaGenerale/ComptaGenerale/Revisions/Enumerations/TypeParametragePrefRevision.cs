using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations
{
    /// <summary>
    /// Keys for the revision preference settings. The numbers are written explicitly and repeated
    /// in the description attribute, so they must stay unchanged for settings that are already
    /// stored.
    /// </summary>
    [EnumDescription("")]
    [DataContract]
    public enum TypeParametragePrefRevision
    {
        /// <summary>
        /// Distinguer les totaux des comptes en devise des comptes francs
        /// </summary>
        [EnumValueDescription("", 0)]
        [EnumMember]
        DistinguerCptDevise = 0,

        /// <summary>
        /// Contrôler la cohérence du visa des totaux avec la date d'arrêté
        /// </summary>
        [EnumValueDescription("", 1)]
        [EnumMember]
        VisaIsarevisePerio = 1
    }
}
