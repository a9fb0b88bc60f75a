using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa
{
    /// <summary>
    /// Contrat du service
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IEchangesIpaService : IServiceBase
    {
        /// <summary>
        /// Méthode d'export des plans comptables ipa
        /// </summary>
        /// <param name="contexte">Les information ipa pour l'échange</param>
        /// <param name="identifiantTraitement">Guid du traitement</param>
        /// <returns>Objet BusinessResult</returns>
        [OperationContract]
        BusinessResult<ParametreRetourEchangeBasique> ExporterIpa(ContexteEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, DefinitionEchangeIpa> contexte, Guid identifiantTraitement);

        /// <summary>
        /// Méthode d'import des plans comptables ipa
        /// </summary>
        /// <param name="contexte">Les information ipa pour l'échange</param>
        /// <param name="identifiantTraitement">Guid du traitement</param>
        /// <returns>Objet BusinessResult</returns>
        [OperationContract]
        BusinessResult<ParametreRetourEchangeBasique> ImporterIpa(ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeIpa> contexte, Guid identifiantTraitement);

        /// <summary>
        /// method to run the copy of two files and the import of result 
        /// </summary>
        [OperationContract]
        IPADataTransfertResponse CopierEtImporterIPA(IPADataTransfert iPADataTransfert);
    }
}
