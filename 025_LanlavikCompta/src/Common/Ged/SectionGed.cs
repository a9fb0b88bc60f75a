using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Affecte les informations issus des fichiers ISS.
    /// </summary>
    [DataContract]
    public class SectionGed
    {
        /// <summary>
        /// Key is the section code string itself, so codes must be unique.
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }
    }
}
