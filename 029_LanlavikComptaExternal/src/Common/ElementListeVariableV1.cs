using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Élément d'une liste de valeurs de variable
    /// </summary>
    [DataContract]
    public class ElementListeVariableV1
    {
        /// <summary>
        /// Code de la liste
        /// </summary>
        [DataMember]
        public string TypeListe { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
