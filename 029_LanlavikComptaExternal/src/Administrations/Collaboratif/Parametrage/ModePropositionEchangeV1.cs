using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Administrations.Collaboratif.Parametrage
{
    /// <summary>
    /// Mode de proposition d'un échange collaboratif à l'ouverture ou à la fermeture d'un dossier
    /// </summary>
    [DataContract]
    public enum ModePropositionEchangeV1
    {
        /// <summary>
        /// Aucune proposition
        /// </summary>
        [EnumMember]
        Aucun,

        /// <summary>
        /// Échange proposé
        /// </summary>
        [EnumMember]
        Propose,

        /// <summary>
        /// Échange déconseillé
        /// </summary>
        [EnumMember]
        Deconseille
    }
}
