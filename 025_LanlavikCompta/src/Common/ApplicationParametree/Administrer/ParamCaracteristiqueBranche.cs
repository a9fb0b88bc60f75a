/*
 * Dated characteristics of a branch. It holds a forced state, a tooltip used when the branch is
 * disabled, the branch's main and complementary screens with the complementary screen's opening
 * mode, the Dom and Std display names, and free text and parameter zones.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [Serializable]
    [DataContract]
    public class ParamCaracteristiqueBranche : IDateApplication
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }
        [DataMember]
        public EnumEtatBranche ForcageEtatBranche { get; set; }
        [DataMember]
        public string InfoBulleDesactivee { get; set; }
        /// <summary>
        /// Both screen ids are nullable. EcranComplementaireModeOuverture is a plain enum, so it
        /// keeps a value even when no complementary screen is set.
        /// </summary>
        [DataMember]
        public Guid? EcranComplementaireId { get; set; }
        [DataMember]
        public EnumEcranModeOuverture EcranComplementaireModeOuverture { get; set; }
        [DataMember]
        public bool EstBrancheViseeSiBFVisee { get; set; }
        [DataMember]
        public Guid? EcranId { get; set; }
        [DataMember]
        public DateTime? DateDebutApplication { get; set; }
        [DataMember]
        public NomAffiche BrancheNomAfficheDom { get; set; }
        [DataMember]
        public NomAffiche BrancheNomAfficheStd { get; set; }
        [DataMember]
        public string ZoneLibre { get; set; }
        [DataMember]
        public string ZoneParametrage { get; set; }
        [DataMember]
        public string FonctionnaliteCode { get; set; }
    }
}
