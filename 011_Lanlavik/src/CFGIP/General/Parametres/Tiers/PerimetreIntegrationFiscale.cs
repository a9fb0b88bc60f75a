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
        EntiteMereNonResidente = 6,

        /// <summary>
        /// Intragroupe hors groupe
        /// </summary>
        [EnumValueDescription("IntragroupeHorsGroupe", 7)]
        IntragroupeHorsGroupe = 7,

        /// <summary>
        /// Intégration fiscale en cours
        /// </summary>
        [EnumValueDescription("EncoursIntegration", 8)]
        EncoursIntegration = 8,

        /// <summary>
        /// Externe
        /// </summary>
        [EnumValueDescription("Externe", 9)]
        Externe = 9,

        /// <summary>
        /// Fiscale et sociale
        /// </summary>
        [EnumValueDescription("FiscaleEtSociale", 10)]
        FiscaleEtSociale = 10,

        /// <summary>
        /// Sociale
        /// </summary>
        [EnumValueDescription("Sociale", 11)]
        Sociale = 11,

        /// <summary>
        /// Autre
        /// </summary>
        [EnumValueDescription("Autre", 12)]
        Autre = 12,

        /// <summary>
        /// Intégration fiscale SNP agricole
        /// </summary>
        [EnumValueDescription("IntegrationFiscaleSNPAgricole", 13)]
        IntegrationFiscaleSNPAgricole = 13,

        /// <summary>
        /// Intégration fiscale autre SNP agricole
        /// </summary>
        [EnumValueDescription("IntegrationFiscaleAutreSNPAgricole", 14)]
        IntegrationFiscaleAutreSNPAgricole = 14,

        /// <summary>
        /// Prêt non à fin
        /// </summary>
        [EnumValueDescription("PretNonAFin", 15)]
        PretNonAFin = 15,

        /// <summary>
        /// Prêt sans intérêt
        /// </summary>
        [EnumValueDescription("PretNonAninteret", 16)]
        PretNonAninteret = 16
    }

    #endregion
}
