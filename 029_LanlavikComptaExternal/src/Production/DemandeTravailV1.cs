using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Production {

	/// <summary>
	/// Demande de travail (traitement demandé à la production) d'une entreprise - V1.
	/// </summary>
	[DataContract]
	public class DemandeTravailV1 {

		/// <summary>
		/// Identifiant de l'entreprise.
		/// </summary>
		[DataMember]
		public Guid EnterpriseId { get; set; }

		/// <summary>
		/// Code du collaborateur.
		/// </summary>
		[DataMember]
		public string CodeCollaborateur { get; set; }

		/// <summary>
		/// Date et heure de la demande.
		/// </summary>
		[DataMember]
		public DateTime DateHeure { get; set; }

		/// <summary>
		/// Heure limite du groupe.
		/// </summary>
		[DataMember]
		public DateTime? DateHeureGroupe { get; set; }

		/// <summary>
		/// Catégorie de la demande.
		/// </summary>
		[DataMember]
		public string CategorieDemande { get; set; }

		/// <summary>
		/// Type de traitement.
		/// </summary>
		[DataMember]
		public string TypeTravail { get; set; }

		/// <summary>
		/// Article de traitement.
		/// </summary>
		[DataMember]
		public string CodeTravail { get; set; }

		/// <summary>
		/// Etat de la demande.
		/// </summary>
		[DataMember]
		public EtatDemandeV1 Etat { get; set; }

		/// <summary>
		/// Date de début.
		/// </summary>
		[DataMember]
		public DateTime? DateDebut { get; set; }

		/// <summary>
		/// Date de fin.
		/// </summary>
		[DataMember]
		public DateTime? DateFin { get; set; }

		/// <summary>
		/// La demande a déjà été effectuée pour l'exercice N-1.
		/// </summary>
		[DataMember]
		public bool DemandeExistanteN1 { get; set; }

		/// <summary>
		/// La demande a déjà été effectuée pour l'exercice N-2.
		/// </summary>
		[DataMember]
		public bool DemandeExistanteN2 { get; set; }

		/// <summary>
		/// Imprimante utilisée pour l'impression.
		/// </summary>
		[DataMember]
		public string Imprimante { get; set; }

		/// <summary>
		/// Monnaie de la comptabilité.
		/// </summary>
		[DataMember]
		public string Monnaie { get; set; }

		/// <summary>
		/// Qualité d'impression des éditions.
		/// </summary>
		[DataMember]
		public string Qualite { get; set; }

		/// <summary>
		/// Transfert du portable vers le bureau.
		/// </summary>
		[DataMember]
		public DateTime? DateTransfertPortable { get; set; }

		/// <summary>
		/// Transfert du bureau vers l'atelier.
		/// </summary>
		[DataMember]
		public DateTime? DateTransfertBureau { get; set; }

		/// <summary>
		/// Date de transfert vers l'atelier.
		/// </summary>
		[DataMember]
		public DateTime? DateTransfertAtelier { get; set; }

		/// <summary>
		/// Date de traitement.
		/// </summary>
		[DataMember]
		public DateTime? DateTraitement { get; set; }

		/// <summary>
		/// Type d'écritures comptables.
		/// </summary>
		[DataMember]
		public TypeEcritureV1 TypeEcriture { get; set; }

		/// <summary>
		/// Utilise l'analytique.
		/// </summary>
		[DataMember]
		public bool UtiliseAnalytique { get; set; }

		/// <summary>
		/// Nombre d'exemplaires.
		/// </summary>
		[DataMember]
		public int? NombreExemplaire { get; set; }

		/// <summary>
		/// Correspond au groupe.
		/// </summary>
		[DataMember]
		public bool CorrespondGroupe { get; set; }

		/// <summary>
		/// Copie PDF.
		/// </summary>
		[DataMember]
		public bool CopiesPDF { get; set; }

		/// <summary>
		/// Nombre de copies.
		/// </summary>
		[DataMember]
		public int? NombreCopies { get; set; }

		/// <summary>
		/// Rapport de traitement.
		/// </summary>
		[DataMember]
		public string RapportTraitement { get; set; }

		/// <summary>
		/// Site du demandeur.
		/// </summary>
		[DataMember]
		public string SiteDemandeur { get; set; }

		/// <summary>
		/// Demandeur.
		/// </summary>
		[DataMember]
		public string Demandeur { get; set; }

		/// <summary>
		/// Groupe de tâches.
		/// </summary>
		[DataMember]
		public string GroupeTache { get; set; }
	}
}
