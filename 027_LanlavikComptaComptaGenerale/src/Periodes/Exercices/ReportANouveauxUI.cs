using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// UIEntity de la saisie de report à nouveau de l'exercice en cours
    /// </summary>
    public class ReportANouveauxUI
    {
        /// <summary>
        /// Id du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Id de l'exercice
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Contient la valeur du paramètre Report à nouveau du dossier
        /// </summary>
        public bool EstReportAN { get; set; }

        /// <summary>
        /// Contient la valeur du paramètre ReportQuantités.
        /// </summary>
        public bool EstReportQtes { get; set; }

        /// <summary>
        /// Contient la valeur du paramètre DétailMvtNonLettres.
        /// </summary>
        public bool EstDetailMvtNonLettres { get; set; }
        
        /// <summary>
        /// Contient la valeur du paramètre DétailMvtNonPointés.
        /// </summary>
        public bool EstDetailMvtNonPointes { get; set; }

        /// <summary>
        /// Contient la valeur du paramètre SupprCptesNonUtilisés.
        /// </summary>
        public bool EstSupprCptesNonUtilises { get; set; }

        /// <summary>
        /// Contient la valeur du paramètre SupprActivitésNonUtilisées.
        /// </summary>
        public bool EstSupprActisNonUtilisees { get; set; }

        /// <summary>
        /// Contient la valeur du paramètre CodeJournalAN.
        /// </summary>
        public string CodeJournalAN { get; set; }

        /// <summary>
        /// Liste des comptes exceptés du Report à Nouveau
        /// </summary>
        public List<string> ListeCompteAN { get; set; }

        /// <summary>
        /// Liste des journaux présents dans l'exercice en cours.
        /// </summary>
        public Guid ExerciceListeJournalId { get; set; }
    }
}
