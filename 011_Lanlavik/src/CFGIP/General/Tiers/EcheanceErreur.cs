/*
 * Reports one due date that failed, with the amount allocated to it and its own amount, both
 * nullable. NrPiece identifies the document.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// <para>Nom : EcheanceErreur</para>
    /// <para>Libellé : EcheanceErreur</para>
    /// <para>Description : EcheanceErreur</para>
    /// </summary>
    [DataContract]
    public class EcheanceErreur
    {
        [DataMember]
        public Guid EcheancePieceId { get; set; }
        /// <summary>
        /// Nullable, so a missing allocation stays distinct from an allocation of 0.
        /// </summary>
        [DataMember]
        public decimal? MontantAffecte { get; set; }
        [DataMember]
        public decimal? MontantEcheance { get; set; }
        [DataMember]
        public string NrPiece { get; set; }

    } // Fin Métier EcheanceErreur

}
