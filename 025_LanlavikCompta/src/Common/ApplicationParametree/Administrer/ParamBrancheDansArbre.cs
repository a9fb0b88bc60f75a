/*
 * Placement of one branch inside one tree: the tree and branch ids, the tree's Dom and Std display
 * names as strings, the tree perimeter, and the menu the tree belongs to. It repeats the parent,
 * usage, scrolling and order fields that ParamBranche also holds, so these values can differ from
 * one tree to another. No member carries the Key attribute.
 */
using System;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Objet Métier correspondant aux paramètres d'une branche
    /// </summary>
    [Serializable]
    [DataContract]
    public class ParamBrancheDansArbre
    {
        [DataMember]
        public Guid ArbreId { get; set; }
        [DataMember]
        public Guid BrancheId { get; set; }
        [DataMember]
        public string ArbreNomAfficheDom { get; set; }
        [DataMember]
        public string ArbreNomAfficheStd { get; set; }
        [DataMember]
        public Guid ArbrePerimetreId { get; set; }
        [DataMember]
        public Guid? BrancheParentId { get; set; }
        [DataMember]
        public bool EstBrancheUtilisee { get; set; }
        [DataMember]
        public bool EstHorsDefilement { get; set; }
        [DataMember]
        public int OrdreBrancheDansParent { get; set; }
        [DataMember]
        public Guid MenuId { get; set; }
        [DataMember]
        public string MenuTitre { get; set; }
    }
}
