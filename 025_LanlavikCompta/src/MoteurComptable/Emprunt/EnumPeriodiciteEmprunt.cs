using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Périodicité des échéances d'un emprunt, de la plus courte à la plus longue
    /// </summary>
    [DataContract]
    public enum EnumPeriodiciteEmprunt : int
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
