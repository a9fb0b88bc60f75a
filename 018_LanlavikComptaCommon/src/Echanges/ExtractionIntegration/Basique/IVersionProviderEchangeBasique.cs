using System;
using System.Data.SqlClient;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    /// <summary>
    /// Interface du fournisseur de version lié aux échanges de base
    /// </summary>
    public interface IVersionProviderEchangeBasique : IVersionProvider
    {
        /// <summary>
        /// Obtient ou définit la version du composant
        /// </summary>
        /// <value> <see cref="Version"/> la version du composant</value>
        Version Version { get; set; }
    }
}
