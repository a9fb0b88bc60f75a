namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations
{
    /// <summary>
    /// Mode d'intégration d'extraction
    /// </summary>
    public enum ModeExtractionIntegration
    {
        /// <summary>
        /// Mode extraction
        /// </summary>
        Extraction = 0,

        /// <summary>
        /// Mode integration
        /// </summary>
        Integration = 1,

        /// <summary>
        /// Intégration via des tables intermédiaires
        /// </summary>
        IntegrationStagingTable = 2
    }

    /// <summary>
    /// Types de module
    /// </summary>
    public enum TypeModule
    {
        /// <summary>
        /// Type non défini
        /// </summary>
        EchangesPrestataires = 0,

        /// <summary>
        /// Type échange COFTW
        /// </summary>
        EchangesCOFTW = 1,

        /// <summary>
        /// Type échange cynebex
        /// </summary>
        EchangesCynebex = 2,

        /// <summary>
        /// Cynebex 2
        /// </summary>
        EchangesBramerio = 3,

        /// <summary>
        /// Type échange COFTW
        /// </summary>
        EchangesCOFTWRejet = 4,

        /// <summary>
        /// Type échange dématérialisé
        /// </summary>
        EchangesDemat = 5,

        /// <summary>
        /// Module d'import et d'export paramétrable
        /// </summary>
        InterfacesPC = 6,

        /// <summary>
        /// Sauvegarde
        /// </summary>
        Sauvegarde = 7,

        /// <summary>
        /// GEZ
        /// </summary>
        GEZ = 8,

        /// <summary>
        /// Diffusion planifiée des états standards
        /// </summary>
        DiffusionScenarioStd = 9,

        /// <summary>
        /// MultiReleve
        /// </summary>
        MultiReleve = 10,
        
        /// <summary>
        /// Module d'échanges basique
        /// </summary>
        EchangeBasique,

        /// <summary>
        /// Module des étalons de la comptabilité générale
        /// </summary>
        CompGene_Etalon,

        /// <summary>
        /// Traitements de saisie (sauvegarde et remontée Bramerio)
        /// </summary>
        TraitementsSaisie,

        /// <summary>
        /// Comptabilité générale (sauvegarde et remontée de dossier)
        /// </summary>
        ComptaGenerale
    }
}
