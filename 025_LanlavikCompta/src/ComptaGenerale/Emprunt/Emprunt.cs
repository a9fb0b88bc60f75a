using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Emprunt (table métier Emprunts) : description, critères de remboursement et de calcul, échéancier et analytique
    /// </summary>
    [DataContract]
    public class Emprunt
    {
        /// <summary>
        /// Identifiant de l'emprunt
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du domaine comptable
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Provenance de l'emprunt
        /// </summary>
        [DataMember]
        public EnumProvenanceEmprunt Provenance { get; set; }

        /// <summary>
        /// Date de modification de la description
        /// </summary>
        [DataMember]
        public DateTime DateModifDescription { get; set; }

        /// <summary>
        /// Date de modification de la partie analytique
        /// </summary>
        [DataMember]
        public DateTime DateModifAnalytique { get; set; }

        /// <summary>
        /// Date de modification des critères d'échéancier
        /// </summary>
        [DataMember]
        public DateTime DateModifCriteresEcheancier { get; set; }

        /// <summary>
        /// Date de modification de l'échéancier
        /// </summary>
        [DataMember]
        public DateTime DateModifEcheancier { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [DataMember]
        public DescriptionEmprunt Description { get; set; }

        /// <summary>
        /// Critères de remboursement
        /// </summary>
        [DataMember]
        public CriteresRemboursementEmprunt CriteresRemboursement { get; set; }

        /// <summary>
        /// Critères de calcul de l'échéancier
        /// </summary>
        [DataMember]
        public CriteresCalculEcheancierEmprunt CriteresCalculEcheancier { get; set; }

        /// <summary>
        /// Echéancier de l'emprunt
        /// </summary>
        [DataMember]
        public List<EcheanceEmprunt> Echeancier { get; set; }

        /// <summary>
        /// Analytique
        /// </summary>
        [DataMember]
        public AnalytiqueEmprunt Analytique { get; set; }
    }
}
