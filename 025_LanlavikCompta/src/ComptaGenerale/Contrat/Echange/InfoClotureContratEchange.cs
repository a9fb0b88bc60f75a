/*
 * Carries one contract's closing figures as of a reference date, as a data contract in which every
 * property is a serialized member. Most amounts come in parallel Ass, Loyer and Prest variants
 * under each prefix. MontantChgeCAPreLoyer has no such siblings, and TVA amounts exist only under
 * the AP prefix.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Echange
{
    /// <summary>
    /// Classe représentant les informations de clôture du contrat à une date de référence
    /// </summary>
    [DataContract]
    public class InfoClotureContratEchange
    {
        #region Propriétés
        /// <summary>
        /// ContratId is paired with DateReference, and no member here is marked [Key], so nothing
        /// in this class itself makes ContratId unique.
        /// </summary>
        [DataMember]        public Guid ContratId { get; set; }
        [DataMember]        public DateTime DateReference { get; set; }
        /// <summary>
        /// Every amount is a nullable decimal, so null (no figure supplied) stays distinct from an
        /// explicit 0.
        /// </summary>
        [DataMember]        public decimal? MontantAss { get; set; }
        [DataMember]        public decimal? MontantChgeAPAss { get; set; }
        [DataMember]        public decimal? MontantChgeAPLoyer { get; set; }
        [DataMember]        public decimal? MontantChgeAPPrest { get; set; }
        [DataMember]        public decimal? MontantChgeCAAss { get; set; }
        [DataMember]        public decimal? MontantChgeCALoyer { get; set; }
        [DataMember]        public decimal? MontantChgeCAPreLoyer { get; set; }
        [DataMember]        public decimal? MontantChgeCAPrest { get; set; }
        [DataMember]        public decimal? MontantChgeComptableAss { get; set; }
        [DataMember]        public decimal? MontantChgeComptableLoyer { get; set; }
        [DataMember]        public decimal? MontantChgeComptablePrest { get; set; }
        [DataMember]        public decimal? MontantChgeCADebutAss { get; set; }
        [DataMember]        public decimal? MontantChgeCADebutLoyer { get; set; }
        [DataMember]        public decimal? MontantChgeCADebutPrest { get; set; }
        [DataMember]        public decimal? MontantChgeNetteAss { get; set; }
        [DataMember]        public decimal? MontantChgeNetteLoyer { get; set; }
        [DataMember]        public decimal? MontantChgeNettePrest { get; set; }
        [DataMember]        public decimal? MontantEcartAss { get; set; }
        [DataMember]        public decimal? MontantEcartLoyer { get; set; }
        [DataMember]        public decimal? MontantEcartPrest { get; set; }
        [DataMember]        public decimal? MontantLoyer { get; set; }
        [DataMember]        public decimal? MontantPrest { get; set; }
        [DataMember]        public decimal? MontantTVAChgeAPAss { get; set; }
        [DataMember]        public decimal? MontantTVAChgeAPLoyer { get; set; }
        /// <summary>
        /// Members have no Order set, so the data contract serializer writes them alphabetically.
        /// The declaration order here, such as this Ass entry placed between two TVA ones, does not
        /// affect the wire format.
        /// </summary>
        [DataMember]        public decimal? MontantChgeAPDebutAss { get; set; }
        [DataMember]        public decimal? MontantTVAChgeAPPrest { get; set; }
        [DataMember]        public decimal? MontantChgeAPDebutLoyer { get; set; }
        [DataMember]        public decimal? MontantChgeAPDebutPrest { get; set; }
        #endregion
    }
}
