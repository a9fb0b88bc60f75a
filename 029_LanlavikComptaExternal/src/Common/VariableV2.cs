using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Variable d'un dictionnaire avec sa structure et ses valeurs
    /// </summary>
    [DataContract]
    public class VariableV2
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
        public string CodeDico { get; set; }

        /// <summary>
        /// Structure
        /// </summary>
        [DataMember]
        public StructureVariableV1 StructureVariable { get; set; }

        /// <summary>
        /// Valeurs
        /// </summary>
        [DataMember]
        public List<ValeurVariableDicoV1> ListeValeurs { get; set; }
    }
}
