/*
 * Holds one account's figures for a VAT declaration balance check. These are balances before and
 * after the VAT OD, a theoretical balance, declared, excluded, unpointed and unpaid amounts, and
 * the gap.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class DeclarationTVAControleSolde
    {
        #region Properties

        [DataMember]
        public Guid CompteId { get; set; }

        [DataMember]
        public decimal? Ecart { get; set; }

        /// <summary>
        /// The flag is stored independently of Ecart. Nothing in this class derives it from the gap
        /// value.
        /// </summary>
        [DataMember]
        public bool EstEcartSignificatif { get; set; }

        [DataMember]
        public decimal? MontantNonPointe { get; set; }

        [DataMember]
        public decimal? MontantNonRegle { get; set; }

        [DataMember]
        public decimal? MontantTvaDeclare { get; set; }

        [DataMember]
        public decimal? MontantTvaExclu { get; set; }

        [DataMember]
        public decimal? SoldeApresODTva { get; set; }

        [DataMember]
        public decimal? SoldeAvantODTva { get; set; }

        [DataMember]
        public decimal? SoldeTheorique { get; set; }

        #endregion Properties
    }
}
