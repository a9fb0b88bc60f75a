using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
    /// <summary>
    /// Attached document metadata. A null TypeEmplacement, with PeriodeId also empty, marks the
    /// document as read-only because it is opened outside any location.
    /// </summary>
    [DataContract]
    public class Document
    {
        #region Propriétés
        /// <summary>
        /// id du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }
        /// <summary>
        /// Id du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }
        /// <summary>
        /// Identifiant de la période
        /// </summary>
        /// <remarks>Sera vide pour une lecture seule car manipulation de doc directement de n'importe où</remarks>
        [DataMember]
        public Guid? PeriodeId { get; set; }
        /// <summary>
        /// Type d'emplacement lié au document. S'il est vide c'est qu'il est en lecture seule
        /// </summary>
        [DataMember]
        public Enumerations.EnumTypeEmplacement? TypeEmplacement { get; set; }
        /// <summary>
        ///  dernière date de modif
        /// </summary>
        [DataMember]
        public DateTime DtModif { get; set; }
        /// <summary>
        ///  Nom du fichier
        /// </summary>
        [DataMember]
        public string NomFichier { get; set; }
        /// <summary>
        ///  date d'envoi
        /// </summary>
        [DataMember]
        public DateTime? DateEnvoiPrestataire { get; set; }
        /// <summary>
        ///  type de stockage du fichier
        /// </summary>
        [DataMember]
        public EnumModeStockageFichier ModeStockage { get; set; }
        /// <summary>
        ///  Identifiant du document
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Identifiant externe permettant de faire le lien avec le GED
        /// </summary>
        [DataMember]
        public string ReferenceId { get; set; }
        /// <summary>
        ///  Url du fichier
        /// </summary>
        [DataMember]
        public string Url { get; set; }
        #endregion Propriétés
    }
}
