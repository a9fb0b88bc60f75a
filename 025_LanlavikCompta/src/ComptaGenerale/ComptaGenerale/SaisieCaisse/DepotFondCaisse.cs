/*
 * Groups the ids and linked objects of a deposit of cash register funds into one DataContract:
 * three Guid references, an optional exchange rate, and three nested objects serialized inline
 * with it as one graph.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Runtime.Serialization;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes;

    [DataContract]
    public class DepotFondCaisse
    {
        #region DepotFondCaisse

        #region DomaineId
        [DataMember]
        public int DomaineId { get; set; }
        #endregion DomaineId

        #region DossierId
        [DataMember]
        public Guid DossierId { get; set; }
        #endregion DossierId

        #region CaisseId
        /// <summary>
        /// No Guid member sets IsRequired, so an absent element deserializes as Guid.Empty rather
        /// than failing.
        /// </summary>
        [DataMember]
        public Guid CaisseId { get; set; }
        #endregion CaisseId

        #region ReleveCaisseId
        [DataMember]
        public Guid ReleveCaisseId { get; set; }
        #endregion ReleveCaisseId

        #region ModeReglementId
        [DataMember]
        public Guid ModeReglementId { get; set; }
        #endregion ModeReglementId

        #region TauxChange
        /// <summary>
        /// Nullable, so an unset rate stays null instead of reading as zero.
        /// </summary>
        [DataMember]
        public decimal? TauxChange { get; set; }
        #endregion TauxChange

        #region ReleveReglementCaisse
        /// <summary>
        /// Each nested object may be null; a null one is written as a nil element and comes back as
        /// null.
        /// </summary>
        [DataMember]
        public ReleveReglementCaisse ReleveReglementCaisse { get; set; }
        #endregion ReleveReglementCaisse

        #region RemiseBanque
        [DataMember]
        public RemiseBanque RemiseBanque { get; set; }
        #endregion RemiseBanque

        #region TransactionCaisse
        [DataMember]
        public TransactionCaisse TransactionCaisse { get; set; }
        #endregion TransactionCaisse

        #endregion DepotFondCaisse
    }
}
