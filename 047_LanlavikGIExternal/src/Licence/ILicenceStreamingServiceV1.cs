using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.GI.External.Streaming;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.Licence
{
    /// <summary>
    /// Contrat du service LicenceStreamingServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ILicenceStreamingServiceV1 : IServiceBase
    {
        [OperationContract]
        Lanlavik.ServiceModel.SimpleStreamResponse ObtientLicenceSecondaire(LicenceSecondaireParametres param);

        /// <summary>
        /// Met A Jour Licence.
        /// </summary>
        /// <result>
        /// Met A Jour Licence.
        /// </result><param name="parametres">
        /// Parametres.
        /// </param>
        [OperationContract]
        Lanlavik.GI.External.Streaming.ResponseGIBaseExterne MettreAJourLicence(MettreAJourLicenceParametres parametres);

        /// <summary>
        /// Integrer Licence Secondaire.
        /// </summary>
        /// <result>
        /// Integrer Licence Secondaire.
        /// </result><param name="parametres">
        /// Parametres.
        /// </param>
        [OperationContract]
        Lanlavik.GI.External.Streaming.ResponseGIBaseExterne IntegrerLicenceSecondaire(LicenceSecondaireStreamParametres parametres);
    }
}
