using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Variable d'un dictionnaire de valeurs
    /// </summary>
    [DataContract]
    public class VariableV1
    {
        /// <summary>
        /// Code de la variable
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

        /// <summary>
        /// Type de la variable
        /// </summary>
        [DataMember]
        public TypeVariableV1 TypeVariable { get; set; }

        /// <summary>
        /// Code de la liste de valeurs possibles
        /// </summary>
        [DataMember]
        public string TypeListe { get; set; }

        /// <summary>
        /// Format (longueur et décimales)
        /// </summary>
        [DataMember]
        public decimal? Format { get; set; }
    }
}
