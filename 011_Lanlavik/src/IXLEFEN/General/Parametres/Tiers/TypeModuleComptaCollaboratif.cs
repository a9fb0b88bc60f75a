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
        Analytique = 1 << 7

    }
}
