using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Élément d'une liste de valeurs proposée pour une variable.
    /// </summary>
    [DataContract]
    public class ElementListeVariable
    {
        [DataMember]
        public string TypeListe { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }
    }
}
