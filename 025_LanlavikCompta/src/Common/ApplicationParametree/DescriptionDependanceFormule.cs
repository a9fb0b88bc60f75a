using System;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// DTO de retour de l'analyseur de dépendance.
    /// </summary>
    [DataContract]
    public class DescriptionDependanceFormule
    {
        /// <summary>
        /// Id de la Donnée.
        /// </summary>
        [DataMember]
        public Guid ElementReferenceId { get; set; }

        /// <summary>
        /// Suffixe du nom de la donnée dans les formules. "_X".
        /// </summary>
        [DataMember]
        public string SuffixeDonneeOuRelation { get; set; }

        /// <summary>
        /// Code de la donnée message pour l'utilisateur.
        /// </summary>
        [DataMember]
        public string CodeDonneeOuRelation { get; set; }

        /// <summary>
        /// Ids de la classe ou du NUPLE
        /// </summary>
        [DataMember]
        public Guid ClasseOuNupleId { get; set; }

        /// <summary>
        /// Suffixe de la classe ou du NUPLE dans les formules. "_C".
        /// </summary>
        [DataMember]
        public string SuffixeClasseOuNuple { get; set; }

        /// <summary>
        /// Code de la classe ou du NUPLE pour l'utilisateur.
        /// </summary>
        [DataMember]
        public string CodeClasseOuNuple { get; set; }


    }
}
