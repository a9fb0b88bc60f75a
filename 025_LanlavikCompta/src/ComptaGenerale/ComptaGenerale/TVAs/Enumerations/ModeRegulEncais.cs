using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumérateur sur le mode de regularisation encaissement
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.ModeRegulEncais")]
    public enum ModeRegulEncais
    {
        /// <summary>
        /// Automatique par défaut
        /// </summary>
        [EnumValueDescription("AutoDefaut", 0)]
        AutoDefaut = 0,

        /// <summary>
        ///Manuel par défaut
        /// </summary>
        [EnumValueDescription("ManuelDefaut", 1)]
        ManuelDefaut = 1,

        /// <summary>
        /// Automatique
        /// </summary>
        [EnumValueDescription("Automatique", 2)]
        Automatique = 2,

        /// <summary>
        /// Mode Manuel
        /// </summary>
        [EnumValueDescription("Manuel", 3)]
        Manuel = 3
    }
}
