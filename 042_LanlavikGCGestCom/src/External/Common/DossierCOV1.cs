using System;
using System.Runtime.Serialization;

namespace Lanlavik.GC.External.Common
{
    /// <summary>
    /// Dossier de la comptabilité transmis à la gestion commerciale.
    /// </summary>
    [DataContract]
    public class DossierCOV1
    {
        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code du dossier.
        /// </summary>
        [DataMember]
        public string Code { get; set; }
    }
}
