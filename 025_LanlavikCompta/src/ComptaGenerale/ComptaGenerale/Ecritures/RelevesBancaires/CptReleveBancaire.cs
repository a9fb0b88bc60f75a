/*
 * Carries one bank statement account record for a domain and dossier. It holds the bank and ledger
 * account ids, the ledger number and label as text, internal and external identifiers, an optional
 * validity window and the statement source.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	using System.Runtime.Serialization;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
	[DataContract] 
	public class CptReleveBancaire
	{
		#region Les propriétés universelles

        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public System.Guid DossierId { get; set; }

		[DataMember]
        public System.Guid Id { get; set; }

        [DataMember]
        public string Identifiant { get; set; }

        /// <summary>
        /// Bank account and ledger account are separate ids, while Compte and LibelleCompte carry
        /// the ledger account's text beside CompteId.
        /// </summary>
        [DataMember]
        public System.Guid CompteBancaireId { get; set; }

        [DataMember]
        public System.Guid CompteId { get; set; }

        [DataMember]
        public string Compte { get; set; }

        [DataMember]
        public string LibelleCompte { get; set; }

        [DataMember]
        public string IdentifiantInterne { get; set; }

        /// <summary>
        /// Both dates are nullable, so an open start or end of the window is held as null.
        /// </summary>
        [DataMember]
        public System.Nullable<System.DateTime> DateDebut { get; set; }

        [DataMember]
        public System.Nullable<System.DateTime> DateFin { get; set; }

        [DataMember]
        public ProvenanceReleveBancaire ProvenanceReleveBancaire { get; set; }

        #endregion
    }
}
