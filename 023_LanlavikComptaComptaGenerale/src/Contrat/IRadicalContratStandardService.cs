using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Interface du service RadicalContratStandard
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IRadicalContratStandardService : IServiceBase
    {

        /// <summary>
        /// Charger liste Radical Contrat Standard
        /// </summary>
        /// <param name="typeDossier"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        [OperationContract]
        List<RadicalContratStandard> ChargerListeRadicalContratStandard(string typeDossier, out BusinessResult businessResult);

        /// <summary>
        /// Mettre à jour ou ajouter un Radical Contrat Standard
        /// </summary>
        /// <param name="radicalContratStandard"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        RadicalContratStandard EnregistrerRadicalContratStandard(RadicalContratStandard radicalContratStandard, out BusinessResult businessResult);

        /// <summary>
        /// Supprimer un Radical Contrat Standard
        /// </summary>
        /// <param name="idRadicalContratStandard"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        void SupprimerRadicalContratStandard(Guid idRadicalContratStandard, out BusinessResult businessResult);

    }
}
