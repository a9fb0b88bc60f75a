using System.Collections.Generic;
using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    /// <summary>
    /// Immobilisations et subventions d'investissement adaptées pour leur envoi vers la version Web.
    /// </summary>
    public class EntiteMigrationImmobilisationsVersWeb
    {
        /// <summary>
        /// Immobilisations à migrer.
        /// </summary>
        public List<FixedAssetImport> ListeImmobilisation { get; set; } = new List<FixedAssetImport>();

        /// <summary>
        /// Subventions d'investissement à migrer.
        /// </summary>
        public List<InvestmentGrantImportRequest> ListeSubvention { get; set; } = new List<InvestmentGrantImportRequest>();
    }
}
