using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data.PostalAddress
{
    /// <summary>
    /// Pays ciblés par le progiciel ; la valeur en base est le code ISO du pays.
    /// </summary>
    public enum TargetCountries
    {
        /// <summary>
        /// France.
        /// </summary>
        [EnumValueDescription("France", "FR")]
        France,

        /// <summary>
        /// Belgique.
        /// </summary>
        [EnumValueDescription("Belgium", "BE")]
        Belgium,

        /// <summary>
        /// Suisse.
        /// </summary>
        [EnumValueDescription("Switzerland", "CH")]
        Switzerland,

        /// <summary>
        /// Canada.
        /// </summary>
        [EnumValueDescription("Canada", "CA")]
        Canada,

        /// <summary>
        /// Italie.
        /// </summary>
        [EnumValueDescription("Italy", "IT")]
        Italy,

        /// <summary>
        /// Espagne.
        /// </summary>
        [EnumValueDescription("Spain", "ES")]
        Spain
    }
}
