using System.Runtime.Serialization;
using System;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe de base des noeuds
    /// </summary>
    [DataContract, Serializable]
    [KnownType(typeof(NoeudUnaire))]
    [KnownType(typeof(NoeudBinaire))]
    [KnownType(typeof(NoeudTernaire))]
    [KnownType(typeof(NoeudConstant))]
    [KnownType(typeof(NoeudSiAlorsSinon))]
    [KnownType(typeof(NoeudFonction))]
    [KnownType(typeof(NoeudFonctionComptable))]
    [KnownType(typeof(NoeudFonctionComptableComplementaire))]
    [KnownType(typeof(NoeudDonneeSaisie))]
    [KnownType(typeof(NoeudDonneeCalculee))]
    [KnownType(typeof(NoeudDonneeVirtuelle))]
    [KnownType(typeof(NoeudInstanceClasseMetier))]
    [KnownType(typeof(NoeudInstanceClasseMetierMappage))]
    [KnownType(typeof(NoeudInstanceNuple))]
    [KnownType(typeof(NoeudRelationNuple))]
    [KnownType(typeof(NoeudRelationClasseMetier))]
    [KnownType(typeof(NoeudRelationClasseMetierMappage))]
    [KnownType(typeof(NoeudInstanceClasseParRelation))]
    [KnownType(typeof(NoeudInstanceClasseParRelationMappage))]
    [KnownType(typeof(NoeudInstanceNupleParRelation))]
    [KnownType(typeof(NoeudInformationContexte))]
    public abstract class Noeud
    {
        /// <summary>
        /// Type de noeud de la formule.
        /// </summary>
        [DataMember]
        public virtual EnumTypeDonnee TypeNoeud { get; set; }

        /// <summary>
        /// Puissance monétaire.
        /// </summary>
        [DataMember]
        public int PuissanceMonetaire { get; set; }

        /// <summary>
        /// Vrai si le noeud peut être décomposé.
        /// </summary>
        [DataMember]
        public virtual bool EstDecomposable { get; set; }
    }
}
