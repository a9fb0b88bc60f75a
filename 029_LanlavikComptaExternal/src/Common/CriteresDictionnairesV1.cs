using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Critères de lecture des dictionnaires de valeurs
    /// </summary>
    [DataContract]
    public class CriteresDictionnairesV1
    {
        /// <summary>
        /// Codes des dictionnaires
        /// </summary>
        [DataMember]
        public List<string> ListeCodeDico { get; set; }

        /// <summary>
        /// Critères des valeurs
        /// </summary>
        [DataMember]
        public CriteresValeursV1 CriteresValeurs { get; set; }

        /// <summary>
        /// Contenu des dictionnaires
        /// </summary>
        [DataMember]
        public ContenuDictionnaireV1 ContenuDictionnaire { get; set; }

        /// <summary>
        /// Contenu des variables
        /// </summary>
        [DataMember]
        public ContenuVariableV1 ContenuVariable { get; set; }
    }
}
