using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Code d'une activité analytique
    /// </summary>
    [DataContract]
    public class CodeActiviteV1
    {
        /// <summary>
        /// Code de l'activité
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Code de la découpe
        /// </summary>
        [DataMember]
        public string Decoupe { get; set; }
    }
}
