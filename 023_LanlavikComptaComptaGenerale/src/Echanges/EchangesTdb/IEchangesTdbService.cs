using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
    /// <summary>
    /// Interface d'un service d'échanges TDB
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEchangesTdbService : IServiceBase
    {
        /// <summary>
        /// Sauvegarde les échanges TDB de la base de données sous forme de fichier
        /// </summary>
        /// <param name="contexte">Contexte source et cible des données des échanges TDB</param>
        /// <param name="identifiantTraitement">Identifiant technique du traitement d'échange</param>
        /// <returns>Retour d'exécution, paramètre de retour progexec, ...</returns>
        [OperationContract]
        BusinessResult<ParametreRetourEchangeBasique> SauvegarderEchangesTdb(
            ContexteEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, DefinitionEchangeTdb> contexte,
            Guid identifiantTraitement);

        /// <summary>
        /// Remonte les données d'échanges TDB depuis un fichier d'import jusqu'en base de données
        /// </summary>
        /// <param name="contexte">Contexte source et cible des données des échanges TDB</param>
        /// <param name="identifiantTraitement">Identifiant technique du traitement d'échange</param>
        /// <returns>Retour d'exécution, paramètre de retour progexec, ...</returns>
        [OperationContract]
        BusinessResult<ParametreRetourEchangeBasique> RemonterSauvegardeEchangesTdb(
            ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique,
                DefinitionEchangeTdb> contexte,
            Guid identifiantTraitement);
    }
}
