/*
 * Request naming the installed licence to read by client, domain and application; each value is a
 * message header, so it travels in the SOAP headers rather than in the body.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// Licence installée demandée : client, domaine et application.
    /// </summary>
    [Serializable]
    [MessageContract]
    public class GetLicenceParameters : ParametersBase
    {
        [MessageHeader]
        public string ClientId { get; set; }

        [MessageHeader]
        public int DomainId { get; set; }

        [MessageHeader]
        public string ApplicationName { get; set; }
    }
}
