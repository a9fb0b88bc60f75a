using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Contient les propriétés pratiques de la version du programme de travail.
	/// </summary>
	[DataContract()]
	public class ProprietesVersionProgTravail
	{
		/// <summary>
		/// Obtient ou définit la date de début de clôture
		/// </summary>
		[DataMember()]
		public DateTime? DateDebutCloture { get; set; }

		/// <summary>
		/// Obtient ou définit la date de fin de clôture
		/// </summary>
		[DataMember()]
		public DateTime? DateFinCloture { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation de la case "Dispense de commentaire pour les
		/// comptes manuels sur une feuille de travail active auto"""
		/// </summary>
		[DataMember()]
		public bool EstActifDispenseCommentaire { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation de la génération automatique des écritures
		/// </summary>
		[DataMember()]
		public bool EstActifGenerationAutoEcri { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation de la transformation automatique des comptes
		/// passageres
		/// </summary>
		[DataMember()]
		public bool EstActifTransfoPointImportant { get; set; }

		/// <summary>
		/// Obtient ou définit l'interdiction de l'ajout de document
		/// </summary>
		[DataMember()]
		public bool EstInterditAjoutDocument { get; set; }

		/// <summary>
		/// Obtient ou définit l'interdiction de l'ajout de feuille
		/// </summary>
		[DataMember()]
		public bool EstInterditAjoutFeuille { get; set; }

		/// <summary>
		/// Obtient ou définit l'interdiction de l'ajout de questions
		/// </summary>
		[DataMember()]
		public bool EstInterditAjoutQuestion { get; set; }

		/// <summary>
		/// Obtient ou définit l'id fonctionnel de la feuille de travail enTete
		/// </summary>
		[DataMember()]
		public Guid? IdFonctionnelFeuilTrvEnTete { get; set; }

		/// <summary>
		/// Obtient ou définit l'id fonctionnel de la feuille de travail pied de page
		/// </summary>
		[DataMember()]
		public Guid? IdFonctionnelFeuilTrvPiedPage { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant fonctionnel du programme de travail de remplacement
		/// </summary>
		[DataMember()]
		public Guid? ProgRemplacementId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du domaine du programme de travail de remplacement
		/// </summary>
		[DataMember()]
		public int? ProgTravailRemplacementDomaineId { get; set; }
	}
}
