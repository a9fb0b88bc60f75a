using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Types de comptabilité tenue
    /// </summary>
    [EnumDescription("ReferenceResources.IXLEFEN.TypeComptaClient")]
    public enum TypeComptaClient
    {
        /// <summary>
        /// Néant
        /// </summary>
        [EnumValueDescription("Neant", 0)]
        Neant = 0,

        /// <summary>  
        /// Cynebex compta BDS
        /// </summary>
        /// <remarks>Ancien Cynebex compta. Il a été renomé CYNEBEX Compta BDS. Ce libellé est utilisé hors Axis</remarks>
        [EnumValueDescription("CynebexCompta", 1, VisibleInLookup = false)]
        CynebexCompta = 1,

        /// <summary>
        /// Tortalia Collaboratif
        /// </summary>
        [EnumValueDescription("TortaliaCollaboratif", 2)]
        TortaliaCollaboratif = 2,

        /// <summary>
        /// Tortalia Auxiliaire
        /// </summary>
        [EnumValueDescription("TortaliaAuxiliaire", 5)]
        TortaliaAuxiliaire = 3,

        /// <summary>
        /// Tortalia Autonome
        /// </summary>
        [EnumValueDescription("TortaliaAutonome", 3)]
        TortaliaAutonome = 4,

        /// <summary>
        /// Autre logiciel
        /// </summary>
        [EnumValueDescription("AutreLogiciel", 4)]
        AutreLogiciel = 5,

        /// <summary>
        /// Isabase collaboratif
        /// </summary>
        [EnumValueDescription("IsabaseCollaboratif", 6)]
        IsabaseCollaboratif = 6,

        /// <summary>
        /// Site central compta
        /// </summary>
        [EnumValueDescription("SiteCentralCompta", 7)]
        SiteCentralCompta = 7,

        /// <summary>
        /// Mode manager
        /// </summary>
        [EnumValueDescription("ModeManager", 8)]
        ModeManager = 8,

        /// <summary>
        /// Consultation
        /// </summary>
        [EnumValueDescription("Consultation", 9)]
        Consultation = 9,

        /// <summary>
        /// Mixte
        /// </summary>
        [EnumValueDescription("Mixte", 10)]
        Mixte = 10,

        /// <summary>
        /// Sortie comptable automatique
        /// </summary>
        [EnumValueDescription("SortieComptableAuto", 11)]
        SortieComptableAuto = 11,

        /// <summary>
        /// Sortie comptable manuelle
        /// </summary>
        [EnumValueDescription("SortieComptableManuel", 12)]
        SortieComptableManuel = 12,

        /// <summary>
        /// Bellatro 0
        /// </summary>
        [EnumValueDescription("Bellatro0", 13)]
        Bellatro0 = 13,

        /// <summary>
        /// Compta client EnterElec
        /// </summary>
        [EnumValueDescription("ComptaClientEnterElec", 14)]
        ComptaClientEnterElec = 14,

        /// <summary>
        /// Compta client Dflow
        /// </summary>
        [EnumValueDescription("ComptaClientDflow", 15)]
        ComptaClientDflow = 15,

        /// <summary>
        /// Collaboratif classe 7
        /// </summary>
        [EnumValueDescription("Collaboratif_Classe7", 16)]
        Collaboratif_Classe7 = 16,

        /// <summary>
        /// Collaboratif classe 8
        /// </summary>
        [EnumValueDescription("Collaboratif_Classe8", 17)]
        Collaboratif_Classe8 = 17
    }
}
