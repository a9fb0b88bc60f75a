using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Echange
{
    /// <summary>
    /// Classe représentant l'objet d'échange des ModalitePaiements du contrat
    /// </summary>
    [DataContract]
    public class ModalitePaiementContratEchange 
    {
        #region Propriétés
        /// <summary>
        /// Code du contrat associé au ModalitePaiement
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code du contrat associé au ModalitePaiement
        /// </summary>
        [DataMember]
        public Guid ContratId { get; set; }

        /// <summary>
        /// Date de paiement du ModalitePaiement
        /// </summary>
        [DataMember]
        public DateTime DatePaiement { get; set; }

        /// <summary>
        /// Montant d'assurance de la période
        /// </summary>
        [DataMember]
        public decimal? MontantAssurance { get; set; }

        /// <summary>
        /// Montant du loyer de la période
        /// </summary>
        [DataMember]
        public decimal MontantLoyer { get; set; }

        /// <summary>
        /// Montant de la prestation annexe de la période
        /// </summary>
        [DataMember]
        public decimal? MontantPrestationAnnexe { get; set; }

        #endregion
    }
}
