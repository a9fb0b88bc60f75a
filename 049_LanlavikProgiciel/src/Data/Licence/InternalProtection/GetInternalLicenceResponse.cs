using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Progiciel.Data.Licence.InternalProtection
{
    /// <summary>
    /// Licence interne enregistrée (son flux chiffré) et date du serveur SQL.
    /// </summary>
    [Serializable]
    [MessageContract]
    public class GetInternalLicenceResponse : StreamResponse
    {
        /// <summary>
        /// Date et heure du serveur SQL.
        /// </summary>
        [MessageHeader]
        public DateTime SqlServerDateTimeNow { get; set; }
    }
}
