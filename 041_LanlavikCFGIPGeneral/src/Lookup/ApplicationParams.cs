/*
 * Carries one Application value, ApplicationsDisponibles, as a settable parameter object.
 */
using Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.General.Lookup
{
    public class ApplicationParams
    {
        public Application ApplicationsDisponibles { get; set; }
    }
}
