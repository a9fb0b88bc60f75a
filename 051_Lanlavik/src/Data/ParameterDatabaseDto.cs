using System.Runtime.Serialization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Paramètre enregistré en base : son chemin et sa valeur.
    /// </summary>
    [DataContract]
    public class ParameterDatabaseDto
    {
        /// <summary>
        /// Chemin du paramètre (section et propriété).
        /// </summary>
        [DataMember]
        [Key]
        public string ParameterPath { get; set; }

        /// <summary>
        /// Valeur du paramètre.
        /// </summary>
        [DataMember]
        public string ParameterValue { get; set; }
    }
}
