using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Mode d'amortissement d'un emprunt
    /// </summary>
    [DataContract]
    public enum EnumModeAmortissementEmprunt : int
    {
        /// <summary>
        /// Échéances constantes
        /// </summary>
        [EnumMember]
        Constant,
        /// <summary>
        /// Paiement des intérêts seuls, capital remboursé à la dernière échéance
        /// </summary>
        [EnumMember]
        UniquementInterets,
    }
}
