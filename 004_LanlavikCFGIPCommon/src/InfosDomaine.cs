using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Informations sur les domaines 
    /// </summary>
    [DataContract]
    public class InfosDomaine
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// The data set label and client identifier are carried as plain strings alongside the
        /// numeric domain id.
        /// </summary>
        [DataMember]
        public string DataSetLabel { get; set; }

        [DataMember]
        public string ClientId { get; set; }

    }
}
