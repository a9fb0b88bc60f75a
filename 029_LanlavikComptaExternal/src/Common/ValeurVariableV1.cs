using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Valeur d'une variable de dictionnaire
    /// </summary>
    [DataContract]
    public class ValeurVariableV1
    {
        /// <summary>
        /// Code du dictionnaire
        /// </summary>
        [DataMember]
        public string CodeDictionnaire { get; set; }

        /// <summary>
        /// Code de la variable
        /// </summary>
        [DataMember]
        public string CodeVariable { get; set; }

        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Exercice (millésime)
        /// </summary>
        [DataMember]
        public int Exercice { get; set; }

        /// <summary>
        /// Indice de la valeur
        /// </summary>
        [DataMember]
        public int? Indice { get; set; }

        /// <summary>
        /// Objet de la valeur
        /// </summary>
        [DataMember]
        public string Objet { get; set; }

        /// <summary>
        /// Type d'écriture de la valeur
        /// </summary>
        [DataMember]
        public TypeEcritureV1 TypeEcriture { get; set; }

        /// <summary>
        /// Valeur
        /// </summary>
        [DataMember]
        public object Valeur { get; set; }
    }
}
