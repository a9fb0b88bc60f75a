using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Paramètres communs des services externes V1 : dossier et entreprise concernés.
    /// </summary>
    [DataContract]
    public class ParamBaseV1
    {
        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise.
        /// </summary>
        [DataMember]
        public Guid? EntrepriseId { get; set; }
    }
}
