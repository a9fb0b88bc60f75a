using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Type de paiement des échéances d'un emprunt
    /// </summary>
    [DataContract]
    public enum EnumTypePaiementEmprunt : int
    {
        /// <summary>
        /// En fin de période
        /// </summary>
        [EnumMember]
        FinPeriode,
        /// <summary>
        /// En début de période (paiement d'avance)
        /// </summary>
        [EnumMember]
        Avance,
        /// <summary>
        /// Avec décalage
        /// </summary>
        [EnumMember]
        Decalage,
    }
}
