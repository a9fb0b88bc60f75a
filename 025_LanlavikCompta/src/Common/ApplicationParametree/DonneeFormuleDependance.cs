using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO représentant la liaison N-N entre une formule et une donnée.
    /// </summary>
    [DataContract, Serializable]
    public class DonneeFormuleDependance
    {
        /// <summary>
        /// Id de la donnée formule.
        /// </summary>
        [DataMember]
        public Guid DonneeFormuleId { get; set; }

        /// <summary>
        /// Id de l'élément réference.
        /// </summary>
        [DataMember]
        public Guid ElementReferenceId { get; set; }

        /// <summary>
        /// Type de l'élément: Relation ou Donnée.
        /// </summary>
        [DataMember]
        public EnumTypeElement TypeElement { get; set; }
    }
}
