using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Description d'une variable décodée depuis une référence de valeur.
    /// </summary>
    [DataContract]
    public class DescriptionVariableV1
    {
        /// <summary>
        /// Code du dictionnaire
        /// </summary>
        [DataMember]
        public string CodeDictionnaire { get; set; }

        /// <summary>
        /// Code de la variable
        /// </summary>
        [DataMember]
        public string CodeVariable { get; set; }

        /// <summary>
        /// Subdivision
        /// </summary>
        [DataMember]
        public string Subdivision { get; set; }

        /// <summary>
        /// Période
        /// </summary>
        [DataMember]
        public int? Periode { get; set; }

        /// <summary>
        /// Indice
        /// </summary>
        [DataMember]
        public int? Indice { get; set; }
    }
}
