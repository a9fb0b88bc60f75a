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
        AutreLogiciel = 5
    }
}
