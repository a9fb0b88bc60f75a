using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Classe des écritures d'une consultation de mouvements
    /// </summary>
    public class EcritureConsultationMvtUI
    {
        /// <summary>
        /// Collaborateur responsable de la création de l'écriture
        /// </summary>
        public string Collaborateur { get; set; }

        /// <summary>
        /// Un commentaire si l'écriture est de nature commentaire
        /// </summary>
        public string Commentaire { get; set; }

        /// <summary>
        /// Date de création de l'écriture
        /// </summary>
        public DateTime DateCreation { get; set; }

        /// <summary>
        /// Date de facture si spécifiée
        /// </summary>
        public DateTime? DateFacture { get; set; }

        /// <summary>
        /// Date de la dernière modification
        /// </summary>
        public DateTime? DateModification { get; set; }

        /// <summary>
        /// La date de validaion de l'écriture
        /// </summary>
        public DateTime? DateValidation { get; set; }

        /// <summary>
        /// Identifiant du dossier contenant la ligne
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice contenant la ligne
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Indique si un ou plusieurs documents GED sur l'écriture
        /// </summary>
        public bool ExisteDocumentGED { get; set; }

        /// <summary>
        /// Identifiant unique de l'écriture
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé entête de l'écriture
        /// </summary>
        public string LibellePiece { get; set; }

        /// <summary>
        /// Numéro de facture de l'écriture, si spécifié
        /// </summary>
        public string NoFacture { get; set; }

        /// <summary>
        /// Numéro de pièce fiscal de l'écriture
        /// </summary>
        public string NoFiscal { get; set; }

        /// <summary>
        /// Provenance de l'écriture
        /// </summary>
        public ProvenanceEcriture? ProvenanceEcriture { get; set; }

        /// <summary>
        /// Site de l'écriture
        /// </summary>
        public string Site { get; set; }

        /// <summary>
        /// Type d'écriture
        /// </summary>
        public TypeDocument? TypeDocument { get; set; }

        /// <summary>
        /// Identifiant de la période à laquelle appartient l'écriture
        /// </summary>
        public Guid PeriodeId { get; set; }
    }
}
