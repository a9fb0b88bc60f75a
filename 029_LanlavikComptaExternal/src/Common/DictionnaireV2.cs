using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Dictionnaire avec sa structure et ses variables
    /// </summary>
    [DataContract]
    public class DictionnaireV2
    {
        /// <summary>
        /// Code du dictionnaire
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Structure
        /// </summary>
        [DataMember]
        public StructureDictionnaireV1 Structure { get; set; }

        /// <summary>
        /// Variables
        /// </summary>
        [DataMember]
        public List<VariableV2> ListeVariables { get; set; }
    }
}
