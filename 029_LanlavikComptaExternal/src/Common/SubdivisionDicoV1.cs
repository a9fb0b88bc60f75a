using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Subdivision d'un dictionnaire de valeurs
    /// </summary>
    [DataContract]
    public class SubdivisionDicoV1
    {
        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Code du dictionnaire
        /// </summary>
        [DataMember]
        public string CodeDictionnaire { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
