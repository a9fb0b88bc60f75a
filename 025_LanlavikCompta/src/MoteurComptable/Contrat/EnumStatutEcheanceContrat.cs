using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Contrat
{
    /// <summary>
    /// Statut d'une échéance de contrat
    /// </summary>
    [DataContract]
    public enum EnumStatutEcheanceContrat : int
    {
        /// <summary>
        /// Non défini
        /// </summary>
        [EnumMember]
        Aucun,
        /// <summary>
        /// Échéance non comptabilisée
        /// </summary>
        [EnumMember]
        NonComptabilise,
        /// <summary>
        /// Échéance antérieure à la création, considérée comme traitée
        /// </summary>
        [EnumMember]
        EnCours,
        /// <summary>
        /// Échéance comptabilisée
        /// </summary>
        [EnumMember]
        Comptabilisee,
        /// <summary>
        /// Comptabilisée par une écriture saisie
        /// </summary>
        [EnumMember]
        EcritureManuelle,
        /// <summary>
        /// Comptabilisée par une écriture générée par l'application
        /// </summary>
        [EnumMember]
        EcritureAutomatique,
        /// <summary>
        /// En attente d'une écriture saisie
        /// </summary>
        [EnumMember]
        EnCoursAttenduManuel,
        /// <summary>
        /// En attente d'une écriture générée
        /// </summary>
        [EnumMember]
        EnCoursAttenduMoulinette,
    }
}
