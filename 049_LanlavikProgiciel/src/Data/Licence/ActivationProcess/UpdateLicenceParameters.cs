/*
 * Request carrying an installed licence's state to save, keyed by domain, client and application;
 * every member is a message header, so none of them goes in the message body.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Progiciel.Data.Licence.ActivationProcess
{
    /// <summary>
    /// État d'une licence installée à enregistrer ; les dates de verrouillage et d'activation voyagent
    /// codées (<see cref="Lanlavik.Security.DateEncoding"/>).
    /// </summary>
    [Serializable]
    [MessageContract]
    public class UpdateLicenceParameters : ParametersBase
    {
        [MessageHeader]
        public int DomainId { get; set; }

        [MessageHeader]
        public string ClientId { get; set; }

        [MessageHeader]
        public string ApplicationName { get; set; }

        [MessageHeader]
        public DateTime? LastActivation { get; set; }

        /// <summary>
        /// This is a Guid, unlike the nullable DateTime members, so it can't be left null, and both
        /// ends must apply the same date encoding.
        /// </summary>
        [MessageHeader]
        public Guid LockingDate { get; set; }

        [MessageHeader]
        public string LockingReason { get; set; }

        [MessageHeader]
        public Guid ActivationExpirationDate { get; set; }

        [MessageHeader]
        public DateTime? PeriodicVolumesReportingExpirationDate { get; set; }

        [MessageHeader]
        public bool AcceptedTermsOfUse { get; set; }
    }
}
