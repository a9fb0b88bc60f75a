using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Type de différé d'un emprunt
    /// </summary>
    [DataContract]
    public enum EnumTypeDiffereEmprunt : int
    {
        /// <summary>
        /// Pas de différé
        /// </summary>
        [EnumMember]
        NONE,
        /// <summary>
        /// Différé partiel : seuls les intérêts sont payés
        /// </summary>
        [EnumMember]
        DifferePartiel,
        /// <summary>
        /// Différé total : les intérêts sont capitalisés
        /// </summary>
        [EnumMember]
        Total,
    }
}
