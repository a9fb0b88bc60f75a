using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Mode d'authentification
    /// </summary>
    [EnumDescription("CFGIP.Common.ModeAuthentification")]
    public enum ModeAuthentification
    {
        /// <summary>
        /// Authentification à base de login/MDP stockés/cryptés dans la base ODBC Lanlavik
        /// </summary>
        [EnumValueDescription("Applicative", "A")]
        Applicative,

        /// <summary>
        /// Authentification à base de login/MDP stockés/cryptés dans la base ODBC applicative
        /// </summary>
        [EnumValueDescription("Mixte", "M")]
        Mixte,

        /// <summary>
        /// Authentification à base de login/MDP stockés/cryptés dans la base ODBC applicative
        /// </summary>
        [EnumValueDescription("MixteLanlavik", "I", VisibleInLookup = false)]
        MixteLanlavik,

        /// <summary>
        /// Authentification par l'autorité Lanlavik
        /// </summary>
        [EnumValueDescription("Lanlavik", "C", VisibleInLookup = false)]
        Lanlavik,
    }
}
