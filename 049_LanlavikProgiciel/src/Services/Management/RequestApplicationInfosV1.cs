using System.Runtime.Serialization;

namespace Lanlavik.Progiciel.Services.Management
{
    /// <summary>
    /// Informations de l'application jointes à une demande au service d'informations.
    /// </summary>
    [DataContract]
    public class RequestApplicationInfosV1
    {
        [DataMember]
        public string Infos { get; set; }
    }
}
