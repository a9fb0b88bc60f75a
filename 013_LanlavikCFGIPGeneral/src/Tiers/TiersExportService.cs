namespace Lanlavik.CFGIP.General.Tiers
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Transactions;
    using System;

    /// <summary>
    /// Classe d'implémentation de service des Tiers Export.
    /// </summary>
    [General(ProjetMetierPrincipalEnum.TiersExportService)]
    public class TiersExportService : ServiceBase, ITiersExportService
    {
        /// <summary>
        ///  Lire l'export d'un tiers.
        /// </summary>
        /// <param name="tiersId">Identifiant du tiers.</param>
        /// <param name="connexion">Connexion à utiliser</param>
        /// <returns>BR d'execution, et un "TiersExport"</returns>
        [Transaction(TransactionOption.Disabled)]
        public BusinessResult<TiersExport> LireTiersExport(Guid tiersId, ConnectBase connexion)
        {
            // Transactions are disabled for this read, so it runs outside any service-level
            // transaction.
            return TiersExportDalSql.LireTiersExport(tiersId, connexion);
        }

        /// <summary>
        /// Enregistrer l'export d'un tiers.
        /// </summary>
        /// <param name="tiersExport">TiersExport à enregistré</param>
        /// <param name="connexion">Connexion à utiliser</param>
        /// <returns>BR d'execution.</returns>
        [Transaction(TransactionOption.Required)]
        public BusinessResult EnregistreTiersExport(TiersExport tiersExport, ConnectBase connexion)
        {
            // The choice between insert, update or no write is made in the data layer, depending
            // on whether a row exists and whether any identifier is filled.
            return TiersExportDalSql.EnregistreTiersExport(tiersExport, connexion);
        }

        /// <summary>
        /// Supprimer l'export d'un tiers
        /// </summary>
        /// <param name="tiersId">Identifiant du tiers à supprimer</param>
        /// <returns>BR d'execution.</returns>
        [Transaction(TransactionOption.Required)]
        public BusinessResult SupprimerTiersExport(Guid tiersId)
        {
            return TiersExportDalSql.SupprimerTiersExport(tiersId);
        }
    }
}
