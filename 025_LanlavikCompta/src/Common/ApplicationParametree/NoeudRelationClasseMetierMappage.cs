using System.Runtime.Serialization;
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Noeud relation dans une classe métier, mappée à un élément.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudRelationClasseMetierMappage : NoeudRelationClasseMetier, INoeudMappage
    {
        /// <inheritdoc />
        [DataMember]
        public string NomElementCorrespondant { get; set; }

        /// <inheritdoc />
        [DataMember]
        public EnumTypeClasseMappage TypeClasseMappage { get; set; }
    }
}
