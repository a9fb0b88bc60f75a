using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.External.Common
{
    /// <summary>
    /// Contrat du service de licence de la gestion commerciale.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ILicenceServiceV1 : IServiceBase
    {
        /// <summary>
        /// Informations de la licence de la gestion commerciale.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<InformationLicenceV1> ObtenirInfosLicence(ExternalContextV1 context);

        /// <summary>
        /// Active ou désactive la facture électronique de la gestion commerciale.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 ActiverDesactiverFactureElectronique(ExternalContextV1 context, bool estActive);

        /// <summary>
        /// Version de la base de la gestion commerciale.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<Version> ObtenirVersionBddGC(ExternalContextV1 context);
    }
}
