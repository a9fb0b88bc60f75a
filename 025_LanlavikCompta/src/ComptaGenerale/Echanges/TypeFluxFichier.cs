using System.Xml.Serialization;
using Lanlavik.Data;
using Lanlavik.Reporting;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    #region TypeFluxFichier enumeration
    /// <summary>
    /// Enumération liée aux flux possibles pour l'application TortaLiaLive.
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeFluxFichier")]
    public enum TypeFluxFichier
    {
        /// <summary>
        /// Flux lié aux écritures.
        /// </summary>
        [EnumValueDescription("Ecritures", 1)]
        Ecritures = 0,

        /// <summary>
        /// Flux lié aux relevés bancaires.
        /// </summary>
        [EnumValueDescription("ReleveBancaire", 2)]
        RelevesBancaires = 1,

        /// <summary>
        /// Flux lié à la sauvegarde des dossiers.
        /// </summary>
        [EnumValueDescription("Sauvegarde", 0)]
        Sauvegarde = 2,

        /// <summary>
        /// Flux lié au fichier dématérialisés.
        /// </summary>
        [EnumValueDescription("Dematerialise", 3)]
        Dematerialise = 3,

        /// <summary>
        /// Flux lié à la sauvegarde des dossiers tout en passant par la plateforme A2.
        /// </summary>
        [EnumValueDescription("SauvegardeTortaliaLive", 4)]
        SauvegardeTortaliaLive = 4,

        /// <summary>
        /// Flux de chargement d'un dossier sur la plateforme.
        /// </summary>
        [EnumValueDescription("ChargementDossier")]
        ChargementDossier,

        /// <summary>
        /// Flux de déchargement d'un dossier depuis la plateforme.
        /// </summary>
        [EnumValueDescription("Dechargement")]
        Dechargement,

        /// <summary>
        /// Flux lié aux sauvegardes des dossiers étalons comptables.
        /// </summary>
        [EnumValueDescription("EtalonComptable")]
        EtalonComptable,

        /// <summary>
        /// Flux lié à l'envoi d'un dossier vers l'application TortaLiaLive.
        /// </summary>
        [EnumValueDescription("DossierTortaliaLive")]
        DossierTortaliaLive,

        /// <summary>
        /// Flux des fichiers déposés pour l'application TortaLiaLive.
        /// </summary>
        [EnumValueDescription("Flux")]
        Flux,

        /// <summary>
        /// Flux des fichiers comptabilisés.
        /// </summary>
        [EnumValueDescription("FluxComptabilise")]
        FluxComptabilise,

        /// <summary>
        /// Flux des fichiers pris en compte.
        /// </summary>
        [EnumValueDescription("FluxPriseCompte")]
        FluxPriseCompte,

        /// <summary>
        /// Flux lié aux échanges de comptabilité.
        /// </summary>
        [EnumValueDescription("Comptabilite")]
        Comptabilite,

        /// <summary>
        /// Flux lié à l'archivage électronique (SAE).
        /// </summary>
        [EnumValueDescription("Sae")]
        Sae,

        /// <summary>
        /// Flux lié à la structure du dossier.
        /// </summary>
        [EnumValueDescription("Structure")]
        Structure,

        /// <summary>
        /// Flux lié aux échanges avec le prestataire.
        /// </summary>
        [EnumValueDescription("EchangePrestataire")]
        EchangePrestataire,

        /// <summary>
        /// Flux lié aux consultations du prestataire.
        /// </summary>
        [EnumValueDescription("ConsultationPrestataire")]
        ConsultationPrestataire,

        /// <summary>
        /// Flux lié au dossier NetCV.
        /// </summary>
        [EnumValueDescription("DossierNetCV")]
        DossierNetCV,

        /// <summary>
        /// Flux lié au référentiel.
        /// </summary>
        [EnumValueDescription("Referencial")]
        Referencial,

        /// <summary>
        /// Flux de migration de la compta.
        /// </summary>
        [EnumValueDescription("MigrationCompta")]
        MigrationCompta
    }
    #endregion
}
