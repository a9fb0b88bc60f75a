using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    /// <summary>
    /// Classe définissant un document déposé dans la bannette
    /// </summary>
    [DataContract]
    public class DocumentBannette
    {
        #region Attributs

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du document
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Nom du fichier du document
        /// </summary>
        [DataMember]
        public string NomFichier { get; set; }

        /// <summary>
        /// Identifiant de référence du document
        /// </summary>
        [DataMember]
        public string ReferenceId { get; set; }

        /// <summary>
        /// Date d'ajout du document
        /// </summary>
        [DataMember]
        public DateTime DateAjout { get; set; }

        /// <summary>
        /// Utilisateur ayant ajouté le document
        /// </summary>
        [DataMember]
        public string UtilisateurAjout { get; set; }

        /// <summary>
        /// Date d'envoi du document au prestataire
        /// </summary>
        [DataMember]
        public DateTime? DateEnvoiPrestataire { get; set; }

        /// <summary>
        /// Données de la facture du document (chargées à la demande)
        /// </summary>
        [DataMember]
        public Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.InvoiceSyncDonneesFacture DonneesFacture { get; set; }

        #endregion
    }
}
