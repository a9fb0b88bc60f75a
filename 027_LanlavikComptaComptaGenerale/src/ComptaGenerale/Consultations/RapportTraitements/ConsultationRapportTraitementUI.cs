using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>
    /// Classe encapsulant un rapport de traitement pour une consultation de reportings, décrivant un rapport de traitement
    /// </summary>
    public class ConsultationRapportTraitementUI
    {
        /// <summary>
        /// Rapport de traitement
        /// </summary>
        public TreatmentReport RapportTraitement { get; set; }

        /// <summary>
        /// Code du dossier associé au rapport de traitement
        /// </summary>
        public string CodeDossier { get; set; }

        /// <summary>
        /// Libellé du dossier associé au rapport de traitement
        /// </summary>
        public string LibelleDossier { get; set; }

        /// <summary>
        /// Id du collaborateur responsable du dossier associé au rapport de traitement
        /// </summary>
        public System.Guid CollaborateurResponsable { get; set; }

        /// <summary>
        /// Site du dossier associé au rapport de traitement
        /// </summary>
        public string Site { get; set; }

        /// <summary>
        /// Groupe du dossier associé au rapport de traitement
        /// </summary>
        public string Groupe { get; set; }

        /// <summary>
        /// Secteur du dossier associé au rapport de traitement
        /// </summary>
        public string Secteur { get; set; }
    }
}
