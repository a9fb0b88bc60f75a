using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI
{
    /// <summary>
    /// Type d'état visa pièce EDI
    /// </summary>
    [DataContract]
    [EnumDescription("TypeEtatVisaEDI")]
    public enum TypeEtatVisaEDI
    {
        /// <summary>
        /// Non demandé
        /// </summary>
        [EnumValueDescription("NonDemande", "0")]
        [EnumMember]
        NonDemande = 0,

        /// <summary>
        /// Accepté
        /// </summary>
        [EnumValueDescription("Accepte", "0")]
        [EnumMember]
        Accepte = 1,

        /// <summary>
        /// Refusé
        /// </summary>
        [EnumValueDescription("Refuse", "0")]
        [EnumMember]
        Refuse = 2
    }
}
