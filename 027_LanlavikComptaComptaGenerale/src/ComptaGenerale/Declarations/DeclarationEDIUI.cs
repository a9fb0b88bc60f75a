using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
	/// <summary>
	/// Classe UI pour la déclaration EDI.
	/// </summary>
	public class DeclarationEDIUI
	{
        /// <summary>
        /// Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// ID du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Le code liasse.
        /// </summary>
        public string CodeLiasse { get; set; }

        /// <summary>
        /// La date de génération
        /// </summary>
        public DateTime? DateGeneration { get; set; }

		/// <summary>
		/// Etat pour la déclaration EDI.
		/// </summary>
		public EtatEnvoiDeclaration EtatDeclaration { get; set; }

        /// <summary>
        /// Etat de génération pour la déclaration EDI.
        /// </summary>
        public EtatGenerationEDI EtatGeneration { get; set; }

        /// <summary>
        /// Date de dernière mise à jour du statut
        /// </summary>
        public DateTime DateDerniereMiseAJour { get; set; }

        /// <summary>
        /// Identifiant de la demande de génération
        /// </summary>
        public int? DemandeGenerationId { get; set; }

        /// <summary>
        /// Identifiant du compte rendu de traitement.
        /// </summary>
        public Guid? TreatmentReportId { get; set; }

        /// <summary>
        /// La version du jeu d'Etats utilisée pour la déclaration EDI
        /// </summary>
        public int VersionModeleLiasseUtilisee { get; set; }

        /// <summary>
        /// La période.
        /// </summary>
        public Guid PeriodeId { get; set; }
	}
}
