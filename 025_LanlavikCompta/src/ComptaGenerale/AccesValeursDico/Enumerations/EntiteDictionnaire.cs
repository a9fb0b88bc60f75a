using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Dictionnaire désigné par son code (purge des valeurs).
    /// </summary>
    [DataContract]
    public class EntiteDictionnaire
    {
        [DataMember]
        public string Code { get; set; }
    }
}
