using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ce DTO porte un n-uple
    /// </summary>
    [DataContract]
    public class NupleParametre
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// nom du périmètre
        /// </summary>
        [DataMember]
        public string Perimetre { get; set; }
    }
}
