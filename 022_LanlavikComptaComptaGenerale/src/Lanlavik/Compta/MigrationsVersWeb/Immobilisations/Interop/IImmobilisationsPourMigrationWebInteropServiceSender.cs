using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.MigrationsVersWeb.Immobilisations.Interop
{
    /// <summary>
    /// Défini l'interface du client de service WCF des immobilisations pour connecteur Web en bureautique
    /// </summary>
    public interface IImmobilisationsPourMigrationWebInteropServiceSender
    {
        /// <summary>
        /// Récupérer les immobilisations liées à un dossier
        /// </summary>
        /// <returns></returns>
        BusinessResult<List<IMCPTMigrationVersWebInterop>> ObtenirImmobilisationsPourMigrationWeb();
    }
}
