/*
 * Carries a branch's place in the hierarchy (parent, order and depth), its usage and deletion
 * flags, its dated characteristics, the list of trees it appears in, and optional module and
 * feature codes. Besides DataContract it carries the Serializable attribute, as do the nested
 * ParamCaracteristiqueBranche, ParamBrancheDansArbre and NomAffiche types.
 */
using System;
using System.Collections.Generic;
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
	public class ParamBranche
	{
        [Key]
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public Guid ProcessusId { get; set; }
        [DataMember]
        public string Nom { get; set; }
        /// <summary>
        /// Nullable end of use; null means no end date is set.
        /// </summary>
        [DataMember]
        public DateTime? DateFinUtilisation { get; set; }
        [DataMember]
        public List<ParamCaracteristiqueBranche> ListeParamCaracteristiqueBranche { get; set; }
        [DataMember]
        public Guid PerimetreIdCreation { get; set; }
        [DataMember]
        public EnumTypeDateApplication TypeDateApplication { get; set; }
        [DataMember]
        public bool EstBrancheUtilisee { get; set; }
        [DataMember]
        public bool EstHorsDefilement { get; set; }
        /// <summary>
        /// Null for a branch with no parent. Profondeur and OrdreBrancheDansParent are stored
        /// values and are not computed from this link.
        /// </summary>
        [DataMember]
        public Guid? BrancheParentId { get; set; }
        [DataMember]
        public int OrdreBrancheDansParent { get; set; }
        [DataMember]
        public bool EstSupprime { get; set; }
        /// <summary>
        /// Separate from EstSupprime, so the two deletion flags can be set independently.
        /// </summary>
        [DataMember]
        public bool EstSupprimeSurcharge { get; set; }
        [DataMember]
        public bool EstBrancheReutilisee { get; set; }
        [DataMember]
        public int Profondeur { get; set; }
        [DataMember]
        public List<ParamBrancheDansArbre> ListeParamBrancheDansArbre { get; set; }
        /// <summary>
        /// A nullable value type, so the module link is optional. It is paired with the two code
        /// strings that follow.
        /// </summary>
        [DataMember]
        public Application? FonctionnaliteModuleApplicatifApplicationId { get; set; }
        [DataMember]
        public string FonctionnaliteModuleApplicatifCode { get; set; }
        [DataMember]
        public string FonctionnaliteCode { get; set; }
    }
}
