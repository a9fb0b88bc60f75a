using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Modules accessibles par le compta collaboratif
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.ListeModuleComptaCollaboratif")]
    [Flags]//Permettre de mémoriser les autorisations d'accès combinés à la compta collaborative
    public enum TypeModuleComptaCollaboratif
    {
        /// <summary>
        /// Caisse
        /// </summary>
        [EnumValueDescription("Caisse", "CAISSE")]
        ZCaisse = 1,

        /// <summary>
        /// QualiBanq.
        /// </summary>
        [EnumValueDescription("QualiBanq", "QUALIBANQ")]
        QualiBanq = 1 << 1,

        /// <summary>
        /// Consultation
        /// </summary>
        [EnumValueDescription("ConsultWeb", "CONSULTWEB")]
        ConsultationWeb = 1 << 2,

        /// <summary>
        /// Saisie web
        /// </summary>
        [EnumValueDescription("SaisieWeb", "SAISIEWEB")]
        SaisieWeb = 1 << 3,

        /// <summary>
        /// Déclaration de TVA
        /// </summary>
        [EnumValueDescription("TVADecl", "TVADECL")]
        DeclarationTVA = 1 << 4,

        /// <summary>
        /// Param Interface
        /// </summary>
        [EnumValueDescription("InterfParam", "INTERFPARAM")]
        InterfaceParam = 1 << 5,

        /// <summary>
        /// Règlement Fournisseur
        /// </summary>
        [EnumValueDescription("RegFrs", "REGFRS")]
        RegltFournisseur = 1 << 6,

        /// <summary>
        /// Analytique
        /// </summary>
        [EnumValueDescription("Analytique", "ANALYTIQUE")]
        Analytique = 1 << 7,

        /// <summary>
        /// Module Sauvegardes
        /// </summary>
        [EnumValueDescription("Sauvegardes", "SAUVEGARDES")]
        Sauvegardes = 1 << 8,

        /// <summary>
        /// Module SaisieDesTableauxActivité
        /// </summary>
        [EnumValueDescription("SaisieDesTableauxActivité", "SAISIEDESTABLEAUXACTIVITÉ")]
        SaisieDesTableauxActivité = 1 << 9,

        /// <summary>
        /// Module PublicationEcritures
        /// </summary>
        [EnumValueDescription("PublicationEcritures", "PUBLICATIONECRITURES")]
        PublicationEcritures = 1 << 10,

        /// <summary>
        /// Module OutilsExploitation
        /// </summary>
        [EnumValueDescription("OutilsExploitation", "OUTILSEXPLOITATION")]
        OutilsExploitation = 1 << 11,

        /// <summary>
        /// Module ModuleStandard
        /// </summary>
        [EnumValueDescription("ModuleStandard", "MODULESTANDARD")]
        ModuleStandard = 1 << 12,

        /// <summary>
        /// Module ModuleMinimum
        /// </summary>
        [EnumValueDescription("ModuleMinimum", "MODULEMINIMUM")]
        ModuleMinimum = 1 << 13,

        /// <summary>
        /// Module Mobilite
        /// </summary>
        [EnumValueDescription("Mobilite", "MOBILITE")]
        Mobilite = 1 << 14,

        /// <summary>
        /// Module MenucomptaCollaboratifEcritENVOINDOSSIER
        /// </summary>
        [EnumValueDescription("MenucomptaCollaboratifEcritENVOINDOSSIER", "MENUCOMPTACOLLABORATIFECRITENVOINDOSSIER")]
        MenucomptaCollaboratifEcritENVOINDOSSIER = 1 << 15,

        /// <summary>
        /// Module MenuComptaCollaboratifEcritAFFAIREDOSSIER
        /// </summary>
        [EnumValueDescription("MenuComptaCollaboratifEcritAFFAIREDOSSIER", "MENUCOMPTACOLLABORATIFECRITAFFAIREDOSSIER")]
        MenuComptaCollaboratifEcritAFFAIREDOSSIER = 1 << 16,

        /// <summary>
        /// Module MenuCCImportAvecAvanceeCompta
        /// </summary>
        [EnumValueDescription("MenuCCImportAvecAvanceeCompta", "MENUCCIMPORTAVECAVANCEECOMPTA")]
        MenuCCImportAvecAvanceeCompta = 1 << 17,

        /// <summary>
        /// Module ComptaGenerale
        /// </summary>
        [EnumValueDescription("ComptaGenerale", "COMPTAGENERALE")]
        ComptaGenerale = 1 << 18,

        /// <summary>
        /// Module CollaboratifComptaReimputation
        /// </summary>
        [EnumValueDescription("CollaboratifComptaReimputation", "COLLABORATIFCOMPTAREIMPUTATION")]
        CollaboratifComptaReimputation = 1 << 19,

        /// <summary>
        /// Module CollaboratifComptaOdg
        /// </summary>
        [EnumValueDescription("CollaboratifComptaOdg", "COLLABORATIFCOMPTAODG")]
        CollaboratifComptaOdg = 1 << 20,

        /// <summary>
        /// Module CollaboratifComptaLivresAuxiliaires
        /// </summary>
        [EnumValueDescription("CollaboratifComptaLivresAuxiliaires", "COLLABORATIFCOMPTALIVRESAUXILIAIRES")]
        CollaboratifComptaLivresAuxiliaires = 1 << 21,

        /// <summary>
        /// Module CollaboratifComptaClients
        /// </summary>
        [EnumValueDescription("CollaboratifComptaClients", "COLLABORATIFCOMPTACLIENTS")]
        CollaboratifComptaClients = 1 << 22,

        /// <summary>
        /// Module Collaboratif
        /// </summary>
        [EnumValueDescription("Collaboratif", "COLLABORATIF")]
        Collaboratif = 1 << 23

    }
}
