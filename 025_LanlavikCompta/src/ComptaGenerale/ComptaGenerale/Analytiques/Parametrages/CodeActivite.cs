using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Code d'une activité : le code et sa découpe éventuelle.
    /// </summary>
    [DataContract]
    public class CodeActivite : ICodeActivite
    {
        /// <summary> Code de l'activité. </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary> Découpe de l'activité. </summary>
        [DataMember]
        public string Decoupe { get; set; }
    }
}
