/*
 * Flat view of a bank statement account setup. It holds the bank account label, number, bank and
 * branch codes, IBAN, ledger account, source, identifiers and a validity period, all serialized by
 * property name.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	using System.Runtime.Serialization;
	[DataContract] 
	public class ParametrageCptReleveBancaire
	{
		#region Les propriétés universelles
        [Lanlavik.Data.Key]
        [DataMember]
        public System.Guid Id { get; set; }

        [DataMember]
        public string LibelleCompteBancaire { get; set; }

        [DataMember]
        public string NumeroCompteBancaire { get; set; }

        [DataMember]
        public string CodeBanque { get; set; }

        [DataMember]
        public string CodeGuichet { get; set; }

        [DataMember]
        public string Iban { get; set; }

        [DataMember]
        public string Compte { get; set; }

        /// <summary>
        /// Held as text here, whereas CptReleveBancaire holds the source as an enum.
        /// </summary>
        [DataMember]
        public string ProvenanceReleveBancaire { get; set; }

        [DataMember]
        public string IdentifiantInterne { get; set; }

        [DataMember]
        public string Identifiant { get; set; }

        /// <summary>
        /// The start date is required, and the end date is nullable for an open period.
        /// </summary>
        [DataMember]
        public System.DateTime DateDebut { get; set; }

        [DataMember]
        public System.Nullable<System.DateTime> DateFin { get; set; }

        #endregion
    }
}
