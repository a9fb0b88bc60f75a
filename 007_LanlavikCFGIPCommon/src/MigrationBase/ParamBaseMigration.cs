using System.Collections.Generic;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Param request <see cref="SaisieMigrationDeBasesForm" />.
    /// </summary>
    public class ParamBaseMigration
    {
        /// <summary>
        /// Liste des informations sur les bases à migrer.
        /// </summary>
        public List<InfosBase> ListeBases { get; set; }

        /// <summary>
        /// Mode simplifié ou pas.
        /// </summary>
        public bool ModeSimplifie { get; set; }
    }
}
