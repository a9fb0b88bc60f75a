using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Base de calcul des assurances et autres frais d'un emprunt
    /// </summary>
    [DataContract]
    public enum EnumBaseCalculEmprunt : int
    {
        /// <summary>
        /// Montant du capital restant dû
        /// </summary>
        [EnumMember]
        MontantCapitalRestant,
    }
}
