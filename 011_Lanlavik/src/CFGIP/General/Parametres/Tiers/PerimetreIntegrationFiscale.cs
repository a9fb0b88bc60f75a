using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    #region PerimetreIntegrationFiscale

    /// <summary>
    /// Périmètre d'intégration fiscale
    /// </summary>
    [EnumDescription("CFGIP.General.Parametres.Tiers.PerimetreIntegrationFiscale")]
    public enum PerimetreIntegrationFiscale
    {
        /// <summary>
        /// Société hors groupe
        /// </summary>
        [EnumValueDescription("SocieteHorsGroupe", 0)]
        SocieteHorsGroupe = 0,

        /// <summary>
        /// Tête de groupe
        /// </summary>
        [EnumValueDescription("TeteDeGroupe", 1)]
        TeteDeGroupe = 1,

        /// <summary>
        /// Filiale intégrée
        /// </summary>
        [EnumValueDescription("FilialeIntegree", 2)]
        FilialeIntegree = 2,

        /// <summary>
        /// Société intermédiaire
        /// </summary>
        [EnumValueDescription("SocieteIntermediaire", 3)]
        SocieteIntermediaire = 3,

        /// <summary>
        /// Société mère
        /// </summary>
        [EnumValueDescription("SocieteMere", 4)]
        SocieteMere = 4,

        /// <summary>
        /// Société étrangère
        /// </summary>
        [EnumValueDescription("SocieteEtrangere", 5)]
        SocieteEtrangere = 5,

        /// <summary>
        /// Entité mère non résidente
        /// </summary>
        [EnumValueDescription("EntiteMereNonResidente", 6)]
        EntiteMereNonResidente = 6
    }

    #endregion
}
