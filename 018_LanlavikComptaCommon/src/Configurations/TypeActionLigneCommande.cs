/*
 * Lists the command-line actions, numbered 0 to 13. Each carries an EnumValueDescription with two
 * strings: a key starting with CmdLg, and a second name whose prefix groups the action as
 * TransfertPS, WebTransfert or TraitementLot. Every value is explicit, so reordering members keeps
 * their numbers.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Configurations
{
    public enum TypeActionLigneCommande
    {
        [EnumValueDescription("", "Inconnue")]
        Inconnue = 0,

        [EnumValueDescription("CmdLgPreparationDossier", "TransfertPS_Preparation")]
        PreparationDossier = 1,

        [EnumValueDescription("CmdLgIntegrationDossier", "TransfertPS_Integration")]
        IntegrationDossier = 2,

        [EnumValueDescription("CmdLgIntegrationsAuto", "TransfertPS_IntegrationsAuto")]
        IntegrationsAuto = 3,

        [EnumValueDescription("CmdLgTransfertPSDossiers", "TransfertPS_SauvegardeDossiers")]
        TransfertDossiers = 4,

        /// <summary>
        /// ReceptionDossiersWT is the only action whose second name has the WebTransfert prefix.
        /// </summary>
        [EnumValueDescription("CmdLgWebTransfertDossiers", "WebTransfert_ReceptionDossiers")]
        ReceptionDossiersWT = 5,

        [EnumValueDescription("CmdLgTransfertPSMaJs", "TransfertPS_MaJs")]
        TransfertMaJs = 6,

        /// <summary>
        /// The members from Tache, 7, through ExportStatsEcritures, 13, all use the TraitementLot
        /// prefix in both description strings.
        /// </summary>
        [EnumValueDescription("CmdLgTraitementLotTache", "TraitementLot_Tache")]
        Tache = 7,

        [EnumValueDescription("CmdLgTraitementLotGroupeTache", "TraitementLot_GroupeTache")]
        GroupeTache = 8,

        [EnumValueDescription("CmdLgTraitementLotSauvegardeAuto", "TraitementLot_SauvegardeAuto")]
        SauvegardeAuto = 9,
        
        [EnumValueDescription("CmdLgTraitementLotMoulinetteAuto", "TraitementLot_MoulinetteAuto")]
        MoulinetteAuto = 10,
        
        [EnumValueDescription("CmdLgTraitementLotSauvegardeLotDossiers", "TraitementLot_SauvegardeLotDossiers")]
        SauvegardeLotDossiers = 11,
        
        [EnumValueDescription("CmdLgTraitementLotMigrationGEF", "TraitementLot_MigrationGEF")]
        MigrationGEF = 12,
        
        [EnumValueDescription("CmdLgTraitementLotExportStatsEcritures", "TraitementLot_ExportStatsEcritures")]
        ExportStatsEcritures = 13,
    }
}
