using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Valeur d'une variable avec son type technique.
    /// </summary>
    [DataContract]
    public class VariableValeur
    {
        [DataMember]
        public string CodeVariable { get; set; }

        [DataMember]
        public TypeTechniqueVariable TypeVariable { get; set; }

        [DataMember]
        public object ValeurVariable { get; set; }
    }
}
