/*
 * Data contract sent with each GetMessages request, describing the calling application, client,
 * domain, language, identification kind, version, plugin product and operating system.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Progiciel.Services.Management
{
    /// <summary>
    /// Contexte du client (application, client, domaine, langue, système) joint à une demande au service d'informations.
    /// </summary>
    [DataContract]
    public class RequestFrameworkInfosV1
    {
        [DataMember]
        public string ApplicationName { get; set; }

        [DataMember]
        public string ClientId { get; set; }

        [DataMember]
        public int DomainId { get; set; }

        [DataMember]
        public string Language { get; set; }

        /// <summary>
        /// IdentificationKind and OSPlatform travel as plain integers, so caller and service must
        /// agree on each value's meaning; the contract fixes no range.
        /// </summary>
        [DataMember]
        public int IdentificationKind { get; set; }

        [DataMember]
        public Version ApplicationVersion { get; set; }

        [DataMember]
        public string PluginProductId { get; set; }

        [DataMember]
        public string OSVersion { get; set; }

        [DataMember]
        public int OSPlatform { get; set; }
    }
}
