using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Kind of file to generate. This type has no DataContract attribute, yet its members carry
    /// EnumMember. The members are numbered explicitly, so adding a value will not shift the
    /// existing ones.
    /// </summary>
    public enum TypeGeneration
    {
        /// <summary>
        /// Déclaration.
        /// </summary>
        [EnumValueDescription("Déclaration", 0)]
        [EnumMember]
        Declaration = 0,

        /// <summary>
        /// Remboursement.
        /// </summary>
        [EnumValueDescription("Remboursement", 1)]
        [EnumMember]
        Remboursement = 1,

        /// <summary>
        /// Acompte.
        /// </summary>
        [EnumValueDescription("Acompte", 2)]
        [EnumMember]
        Acompte = 2,

        /// <summary>
        /// Avoir
        /// </summary>
        [EnumValueDescription("Avoir", 3)]
        [EnumMember]
        Avoir = 3,

        /// <summary>
        /// Paiement d'un acompte
        /// </summary>
        [EnumValueDescription("PaiementAcompte", 4)]
        [EnumMember]
        PaiementAcompte = 4,

        /// <summary>
        /// Remboursement d'un acompte
        /// </summary>
        [EnumValueDescription("RemboursementAcompte", 5)]
        [EnumMember]
        RemboursementAcompte = 5,

        /// <summary>
        /// Edition d'un crédit de TVA
        /// </summary>
        [EnumValueDescription("EditionTvaCredit", 6)]
        [EnumMember]
        EditionTvaCredit = 6,
    }
}
