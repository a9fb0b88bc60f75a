using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Transaction d'un mode de règlement entre deux caisses (ou une caisse et son coffre)
    /// </summary>
    [DataContract]
    public class TransactionCaisse
    {
        /// <summary> Identifiant du relevé émetteur. </summary>
        [DataMember]
        public Guid ReleveCaisseId { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Identifiant de la caisse. </summary>
        [DataMember]
        public Guid CaisseId { get; set; }

        /// <summary> Identifiant du relevé destinataire. </summary>
        [DataMember]
        public Guid ReleveCaisseDestinationId { get; set; }

        /// <summary> Caisse destinataire. </summary>
        [DataMember]
        public Guid CaisseDestinationId { get; set; }

        /// <summary> Type de transaction. </summary>
        [DataMember]
        public TypeTransaction TypeTransactionId { get; set; }

        /// <summary> Mode de règlement. </summary>
        [DataMember]
        public Guid ModeReglementId { get; set; }

        /// <summary> Montant. </summary>
        [DataMember]
        public decimal? Montant { get; set; }

        /// <summary> Nombre. </summary>
        [DataMember]
        public int? Nombre { get; set; }

        /// <summary> Montant en devise. </summary>
        [DataMember]
        public decimal? MontantDevise { get; set; }

        /// <summary> Taux de change. </summary>
        [DataMember]
        public decimal? TauxChange { get; set; }
    }
}
