using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Mouvement (ligne) d'une écriture.
    /// </summary>
    public interface IMouvement
    {
        /// <summary> DossierId. </summary>
        Guid DossierId { get; set; }

        /// <summary> Id. </summary>
        Guid Id { get; set; }
    }
}
