using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Type du régime matrimonial
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.RegimeMatrimonial")]
    public enum RegimeMatrimonial
    {
        /// <summary>
        /// Communauté de meubles et acquêts
        /// </summary>
        [EnumValueDescription("CommunauteMeubleAcquets", 0)]
        CommunauteMeubleAcquets = 0,
        /// <summary>
        /// Communauté réduite aux acquêts
        /// </summary>
        [EnumValueDescription("CommunauteReduiteAcquets", 1)]
        CommunauteReduiteAcquets = 1,
        /// <summary>
        /// Communauté universelle
        /// </summary>
        [EnumValueDescription("CommunauteUniverselle", 2)]
        CommunauteUniverselle = 2,
        /// <summary>
        /// Participation aux acquêts
        /// </summary>
        [EnumValueDescription("ParticipationAcquets", 3)]
        ParticipationAcquets = 3,
        /// <summary>
        /// Séparation de biens
        /// </summary>
        [EnumValueDescription("SeparationBiens", 4)]
        SeparationBiens = 4,
        /// <summary>
        /// Communauté de meubles et acquêts : même valeur que CommunauteMeubleAcquets.
        /// </summary>
        CommunautaireAvecAvenant = CommunauteMeubleAcquets,
        /// <summary>
        /// Communauté réduite aux acquêts : même valeur que CommunauteReduiteAcquets.
        /// </summary>
        CommunautaireReduiteAuxAcquets = CommunauteReduiteAcquets,
        /// <summary>
        /// Communauté universelle : même valeur que CommunauteUniverselle.
        /// </summary>
        CommunautaireSansAvenant = CommunauteUniverselle,
        /// <summary>
        /// Participation aux acquêts : même valeur que ParticipationAcquets.
        /// </summary>
        Participatif = ParticipationAcquets,
        /// <summary>
        /// Séparation de biens : même valeur que SeparationBiens.
        /// </summary>
        Separatiste = SeparationBiens,
    }
}
