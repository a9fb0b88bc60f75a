using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Nombre de jours de la base de calcul des amortissements
    /// </summary>
    [DataContract]
    public enum EnumNombreJoursBaseCalcul : int
    {
        /// <summary>
        /// Base classique : 360 jours, mois de 30 jours
        /// </summary>
        [EnumMember]
        NbJoursBaseClassique,
    }
}
