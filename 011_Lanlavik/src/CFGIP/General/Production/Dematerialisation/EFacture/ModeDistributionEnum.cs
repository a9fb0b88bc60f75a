using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture
{
    /// <summary>
    /// Les modes de distribution du document
    /// </summary>
    public enum ModeDistributionEnum
    {
        /// <summary>
        /// Archive
        /// </summary>
        [EnumValueDescription("Archive", "ARC")]
        Archive = 0,

        /// <summary>
        /// ChorusPro
        /// </summary>
        [EnumValueDescription("ChorusPro", "CPRO")]
        ChorusPro = 4,

        /// <summary>
        /// CoffreFortNum
        /// </summary>
        [EnumValueDescription("CoffreFortNum", "CFN")]
        CoffreFortNum = 2,

        /// <summary>
        /// Email
        /// </summary>
        [EnumValueDescription("Email", "EMA")]
        Email = 3,

        /// <summary>
        /// Papier
        /// </summary>
        [EnumValueDescription("Papier", "PAP")]
        Papier = 1
    }
}
