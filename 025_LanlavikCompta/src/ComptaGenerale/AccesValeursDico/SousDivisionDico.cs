using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Subdivision d'un dictionnaire.
    /// </summary>
    [DataContract]
    public class SousDivisionDico
    {
        [DataMember]
        [Data.Key]
        public string CodeDictionnaire { get; set; }

        [DataMember]
        [Data.Key]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Noms des propriétés de la clé, pour composer une EntityKey.
        /// </summary>
        public static class PropertyName
        {
            public const string CodeDictionnaire = "CodeDictionnaire";

            public const string Code = "Code";
        }
    }
}
