using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Contrat
{
    /// <summary>
    /// Périodicité des loyers d'un contrat
    /// </summary>
    [DataContract]
    public enum EnumPeriodiciteContrat : int
    {
        /// <summary>
        /// Mensuelle
        /// </summary>
        [EnumMember]
        Mensuel,
        /// <summary>
        /// Trimestrielle
        /// </summary>
        [EnumMember]
        Trimestriel,
        /// <summary>
        /// Semestrielle
        /// </summary>
        [EnumMember]
        Semestriel,
        /// <summary>
        /// Annuelle
        /// </summary>
        [EnumMember]
        Annuel,
    }
}
