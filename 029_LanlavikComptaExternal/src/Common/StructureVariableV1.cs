using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Structure d'une variable de dictionnaire
    /// </summary>
    [DataContract]
    public class StructureVariableV1
    {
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
        /// Format (longueur et décimales)
        /// </summary>
        [DataMember]
        public double? Format { get; set; }

        /// <summary>
        /// Code de la liste de valeurs possibles
        /// </summary>
        [DataMember]
        public string Liste { get; set; }

        /// <summary>
        /// La valeur est reprise d'un exercice à l'autre
        /// </summary>
        [DataMember]
        public bool Reprise { get; set; }

        /// <summary>
        /// Détail
        /// </summary>
        [DataMember]
        public bool Detail { get; set; }

        /// <summary>
        /// Variable propriétaire
        /// </summary>
        [DataMember]
        public string VarPte { get; set; }
    }
}
