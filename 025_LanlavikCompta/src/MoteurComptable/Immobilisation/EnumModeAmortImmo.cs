using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Mode d'amortissement d'une immobilisation
    /// </summary>
    [DataContract]
    public enum EnumModeAmortImmo : int
    {
        /// <summary>
        /// Non amortissable
        /// </summary>
        [EnumMember]
        NonAmortissable,
        /// <summary>
        /// Amortissement par correspondance avec la durée du contrat
        /// </summary>
        [EnumMember]
        ParCorrespondance,
    }
}
