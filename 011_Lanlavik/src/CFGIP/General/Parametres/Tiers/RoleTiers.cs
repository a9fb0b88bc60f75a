using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Type rôle tiers
    /// </summary>
    public enum RoleTiers
    {
        /// <summary>
        /// Client.
        /// </summary>
        Client = 0,

        /// <summary>
        /// Fournisseur
        /// </summary>
        Fournisseur = 1,

        /// <summary>
        /// Salarie
        /// </summary>
        Salarie = 2,

        /// <summary>
        /// Coopérateur
        /// </summary>
        Cooperateur = 3
    }
}
