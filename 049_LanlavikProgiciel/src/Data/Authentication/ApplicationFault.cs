using System.Runtime.Serialization;

namespace Lanlavik.Progiciel.Data.Authentication
{
    /// <summary>
    /// Détail de la faute renvoyée par un service de l'application : le type de l'exception d'origine.
    /// </summary>
    [DataContract]
    public class ApplicationFault
    {
        /// <summary>
        /// Nom du type de l'exception levée côté service.
        /// </summary>
        [DataMember]
        public string OrigineExceptionType { get; set; }
    }
}
