/*
 * Lists the destinations an exchange can target: Repertoire, Email, Synchro or HubLanlavik.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Implicit values 0 to 3 match each EnumValueDescription index; inserting a member shifts the
    /// later values out of step.
    /// </summary>
    public enum TypeDestinationEchange
    {
        /// <summary>
        /// Repertoire
        /// </summary>
        [EnumValueDescription("Repertoire", 0)]
        Repertoire,

        /// <summary>
        /// Email
        /// </summary>
        [EnumValueDescription("Email", 1)]
        Email,

        /// <summary>
        /// Synchro
        /// </summary>
        [EnumValueDescription("Synchro", 2)]
        Synchro,

        /// <summary>
        /// HubLanlavik
        /// </summary>
        [EnumValueDescription("HubLanlavik", 3)]
        HubLanlavik
    }
}
