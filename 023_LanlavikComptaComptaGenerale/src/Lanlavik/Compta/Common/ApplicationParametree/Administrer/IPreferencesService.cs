/*
 * Declares the same read and save pair as the auto-instanciation filter contract, here for
 * FiltreDonneeDefinition, keyed by a screen id string and a user id string.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Contrat du service IPreferencesService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IPreferencesService : IServiceBase
    {
        [OperationContract]
        BusinessResult<FiltreDonneeDefinition> ObtenirDernierFiltre(string ecranId, string utilisateurId);

        /// <summary>
        /// Returns a BusinessResult with no value, so the caller learns only whether the save
        /// succeeded.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerFiltre(string ecranId, string utilisateurId, FiltreDonneeDefinition filtre);
    }
}
