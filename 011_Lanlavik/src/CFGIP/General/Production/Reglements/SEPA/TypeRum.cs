using System;

namespace Lanlavik.CFGIP.General.Production.Reglements.SEPA
{
    /// <summary>
    /// Type de RUM
    /// </summary>
    public enum TypeRum
    {
        /// <summary>
        /// Ponctuel
        /// </summary>
        Ponctuel = 0,

        /// <summary>
        /// Séquentiel
        /// </summary>
        Sequentiel = 1
    }
}
