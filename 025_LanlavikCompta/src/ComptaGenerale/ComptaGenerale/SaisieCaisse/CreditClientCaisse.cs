/*
 * Carries one client credit record of a cash register entry as a DataContract: ids, two optional
 * dates, a label, two nullable totals, a deletability flag and one nested MouvementCreditCaisse
 * serialized with it. No member sets Name or Order, so each serializes under its property name, in
 * alphabetical order rather than the order written here.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Runtime.Serialization;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes;

    /// <summary>
    /// With no Namespace given, the contract's XML namespace is derived from the CLR namespace, so
    /// renaming that namespace changes what peers expect.
    /// </summary>
    [DataContract]
    public class CreditClientCaisse
    {
        #region CreditClientCaisse

        #region DomaineId
        [DataMember]
        public int DomaineId { get; set; }
        #endregion DomaineId

        #region DossierId
        [DataMember]
        public Guid DossierId { get; set; }
        #endregion DossierId

        #region Id
        [DataMember]
        public Guid Id { get; set; }
        #endregion Id

        #region CompteId
        [DataMember]
        public Guid CompteId { get; set; }
        #endregion CompteId

        #region DateCloture
        [DataMember]
        public DateTime? DateCloture { get; set; }
        #endregion DateCloture

        #region DateCreation
        [DataMember]
        public DateTime? DateCreation { get; set; }
        #endregion DateCreation

        #region Libelle
        [DataMember]
        public string Libelle { get; set; }
        #endregion Libelle

        #region MontantTotalDateReleve
        /// <summary>
        /// Nullable, so a missing total stays distinct from a zero amount.
        /// </summary>
        [DataMember]
        public decimal? MontantTotalDateReleve { get; set; }
        #endregion MontantTotalDateReleve

        #region MontantTotal
        [DataMember]
        public decimal? MontantTotal { get; set; }
        #endregion MontantTotal

        #region EstSupprimable
        [DataMember]
        public bool EstSupprimable { get; set; }
        #endregion EstSupprimable

        #region MouvementCreditCaisse
        [DataMember]
        public MouvementCreditCaisse MouvementCreditCaisse { get; set; }
        #endregion MouvementCreditCaisse

        #endregion CreditClientCaisse
    }
}
