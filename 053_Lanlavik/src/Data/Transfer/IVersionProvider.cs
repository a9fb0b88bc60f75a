using System;

namespace Lanlavik.Data.Transfer
{
    /// <summary>
    /// Interface d'un fournisseur de version
    /// </summary>
    public interface IVersionProvider
    {
        /// <summary>
        /// Obtient la version
        /// </summary>
        Version Version { get; }
    }
}
