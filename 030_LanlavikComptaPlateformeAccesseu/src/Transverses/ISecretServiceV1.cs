using System;
using System.ServiceModel; 
using Lanlavik.Data;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses
{
    /// <summary>
    /// « Plateforme.Administrations.Service.V1.SecretsService »
    /// </summary>
    [ServiceContract]
    public interface ISecretServiceV1
    {
        /// <summary>
        /// « Secret.ObtenirSecret »
        /// </summary>
        [OperationContract]
        BusinessResult<Byte[]> ObtenirSecret(Int32 domaineId);

        /// <summary>
        /// « Secret.CleExiste »
        /// </summary>
        [OperationContract]
        BusinessResult<Boolean> CleExiste(Int32 domaineId);
    }
}
