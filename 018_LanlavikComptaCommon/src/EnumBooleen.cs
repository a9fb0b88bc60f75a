/*
 * Yes/no choice with Oui as 0 and Non as 1, so convert by name rather than by casting a bool.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.Common
{
    [EnumDescription("Common.Booleen")]
    public enum EnumBooleen
    {
        [EnumValueDescription("Oui")]
        Oui = 0,

        [EnumValueDescription("Non")]
        Non = 1
    }
}
