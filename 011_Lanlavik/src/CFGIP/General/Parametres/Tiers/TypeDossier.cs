using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Types de dossier
    /// </summary>
    [EnumDescription("ReferenceResources.IXLEFEN.TypeDossier")]
    public enum TypeDossier
    {
        /// <summary>
        /// Dossier général
        /// </summary>
        [EnumValueDescription("General", 0)]
        General = 0,

        /// <summary>
        /// Dossier agricole
        /// </summary>
        [EnumValueDescription("Agricole", 1)]
        Agricole = 1,

        /// <summary>
        /// Dossier social.
        /// </summary>
        [EnumValueDescription("Social", 2)]
        Social = 2,

        /// <summary>
        /// Dossier de tout type (hors social).
        /// </summary>
        [EnumValueDescription("Always", 3)]
        Always = 3,

        /// <summary>
        /// Dossier d'un client comptable
        /// </summary>
        ComptableClient,

        /// <summary>
        /// Dossier d'un quidam
        /// </summary>
        Quidam
    }
}
