using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Administrations.AuditeurClient
{
    /// <summary>
    /// Qualification relevée par l'audit d'un poste
    /// </summary>
    [DataContract]
    public class QualificationV1
    {
        /// <summary>
        /// Code de la qualification
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Valeur de la qualification
        /// </summary>
        [DataMember]
        public string Valeur { get; set; }
    }
}
