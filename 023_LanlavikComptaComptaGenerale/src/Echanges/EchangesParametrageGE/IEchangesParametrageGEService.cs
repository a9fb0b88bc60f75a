using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE
{
    /// <summary>
    /// Contrat du service pour les échanges sur le paramétrage GE
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IEchangesParametrageGEService : IServiceBase
    {
        /// <summary>
        /// Méthode pour réceptionner les données comptables des plans comptables à synchroniser pour l'IHM GE
        /// </summary>
        /// <param name="contexte">Contexte de l'échange dans Tortalia</param>
        /// <param name="identifiantTraitement">identifiant de traitement</param>
        /// <returns>Un objet metier</returns>
        [OperationContract]
        BusinessResult<ParametreRetourEchangeBasique> SauvegarderEchangesParametrageGE(ContexteEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, DefinitionEchangeParametrageGE> contexte, Guid identifiantTraitement);

        /// <summary>
        /// Méthode pour envoyer les données comptables des plans comptables à synchroniser vers l'IHM GE
        /// </summary>
        /// <param name="contexte">Contexte de l'échange dans Tortalia</param>
        /// <param name="identifiantTraitement">identifiant de traitement</param>
        /// <returns>Un objet metier</returns>
        [OperationContract]
        BusinessResult<ParametreRetourEchangeBasique> RemonterSauvegardeEchangesParametrageGE(ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeParametrageGE> contexte, Guid identifiantTraitement);
    }
}
