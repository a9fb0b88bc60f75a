using System;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Clients
{
    /// <summary>
    /// TypeFamille pour le V1.
    /// </summary>
    [Flags]
    public enum TypeFamilleV1
    {
        /// <summary>
        /// Tous
        /// </summary>
        Tous = 1,

        /// <summary>
        /// Client
        /// </summary>
        Client = 2,

        /// <summary>
        /// Prospect
        /// </summary>
        Prospect = 4
    }
}
