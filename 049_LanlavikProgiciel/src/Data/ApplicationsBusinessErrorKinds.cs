using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data
{
    /// <summary>
    /// Bases des plages de codes d'erreur des applications : chaque application découpe la sienne
    /// (<see cref="BusinessErrorKinds.GetNewBaseId"/>), loin des plages du framework.
    /// </summary>
    public class ApplicationsBusinessErrorKinds : BusinessErrorKinds
    {
        private const int ApplicationRangeSize = 100000;

        protected ApplicationsBusinessErrorKinds()
        {
        }

        /// <summary>
        /// Plage de la gestion (CFGIP).
        /// </summary>
        public static readonly int CFGIPBase = GetNewBaseId(0, 1 * ApplicationRangeSize + 1, ApplicationRangeSize);

        /// <summary>
        /// Plage de la comptabilité.
        /// </summary>
        public static readonly int COBase = GetNewBaseId(0, 2 * ApplicationRangeSize + 1, ApplicationRangeSize);
    }
}
