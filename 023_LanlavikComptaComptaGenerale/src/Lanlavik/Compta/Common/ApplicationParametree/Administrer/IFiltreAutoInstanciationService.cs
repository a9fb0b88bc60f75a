/*
 * Declares a WCF contract that reads back and saves the last FiltreAutoInstanciation for a screen
 * and a user, keyed by the same pair of strings. Its two operations have the shape of
 * IFiltreService<FiltreAutoInstanciation>, but the interface does not derive from it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Contrat du service IFiltreAutoInstanciationService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IFiltreAutoInstanciationService : IServiceBase
    {
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation> ObtenirDernierFiltre(string ecranId, string utilisateurId);

        /// <summary>
        /// Takes the same key pair as ObtenirDernierFiltre, and its result carries only the
        /// outcome, with no value.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerFiltre(string ecranId, string utilisateurId, Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation filtre);
    }
}
