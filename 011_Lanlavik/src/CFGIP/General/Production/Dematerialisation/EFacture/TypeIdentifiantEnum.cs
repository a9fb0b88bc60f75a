using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture
{
    /// <summary>
    /// Les types d'identifiants
    /// </summary>
    public enum TypeIdentifiantEnum
    {
        /// <summary>
        /// Siren
        /// </summary>
        [EnumValueDescription("Siren", "SIREN")]
        Siren = 0,

        /// <summary>
        /// Siret
        /// </summary>
        [EnumValueDescription("Siret", "SIRET")]
        Siret = 1,

        /// <summary>
        /// TVA
        /// </summary>
        [EnumValueDescription("TVA", "VAT")]
        TVA = 2,

        /// <summary>
        /// Autre
        /// </summary>
        [EnumValueDescription("Autre", "OTHER")]
        Autre = 3
    }
}
