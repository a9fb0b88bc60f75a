using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Liste de valeurs proposée pour une variable.
    /// </summary>
    [DataContract]
    public class TypeListeVariable
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }
    }
}
