using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.AffectationEcheances
{
    /// <summary>
    /// Liste des affectations de règlements, d'avoirs ou d'impayés par rapport à une pièce / échéance
    /// </summary>
    [DataContract]
    public class AffectationEcheance
    {
        #region Id
        /// <summary>
        /// Id de l'affectation
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }
        #endregion

        #region EcheancePieceId
        /// <summary>
        /// Id de l'échéance liée à l'affectation
        /// </summary>
        [DataMember]
        public Guid EcheancePieceId { get; set; }
        #endregion

        #region Dt
        /// <summary>
        /// Date de l'affectation
        /// </summary>
        [DataMember]
        public DateTime Dt { get; set; }
        #endregion

        #region Montant
        /// <summary>
        /// Montant de l'affectation
        /// </summary>
        [DataMember]
        public decimal Montant { get; set; }
        #endregion

        #region TypeAffectation
        /// <summary>
        /// Type d'affectation liée à l'affectation
        /// </summary>
        [DataMember]
        public TypeAffectation TypeAffectation { get; set; }
        #endregion
    }
}
