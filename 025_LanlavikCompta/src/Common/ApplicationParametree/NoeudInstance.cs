using System.Runtime.Serialization;
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe de mappage de noeud permettant de transporter le nom de l'élément correspondant.
    /// </summary>
    public interface INoeudMappage
    {
        /// <summary>
        /// Nom de l'élément correspondant,
        /// </summary>
        string NomElementCorrespondant { get; set; }

        /// <summary>
        /// Type de l'élement : classe, relation, etc.
        /// </summary>
        EnumTypeClasseMappage TypeClasseMappage { get; set; }
    }

    /// <summary>
    /// Noeud d'instance d'une classe métier.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudInstanceClasseMetierMappage : NoeudInstanceClasseMetier, INoeudMappage
    {
        /// <inheritdoc />
        [DataMember]
        public string NomElementCorrespondant { get; set; }

        /// <inheritdoc />
        [DataMember]
        public EnumTypeClasseMappage TypeClasseMappage { get; set; }
    }

    /// <summary>
    /// Noeud d'instance d'une classe par relation'.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudInstanceClasseParRelationMappage : NoeudInstanceClasseParRelation, INoeudMappage
    {
        /// <inheritdoc />
        [DataMember]
        public string NomElementCorrespondant { get; set; }

        /// <inheritdoc />
        [DataMember]
        public EnumTypeClasseMappage TypeClasseMappage { get; set; }
    }
}
