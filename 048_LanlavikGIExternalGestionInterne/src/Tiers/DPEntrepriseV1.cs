using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	/// <summary>
	///   Représente un dossier professionnel d'entreprise.
	/// </summary>
	[DataContract]
	public class DPEntrepriseV1
	{
		/// <summary>
		///   Obtient ou définit l'identifiant unique.
		/// </summary>
		[DataMember]
		public Guid Id { get; set; }

		/// <summary>
		///   Obtient ou définit le code.
		/// </summary>
		[DataMember]
		public string Code { get; set; }

		/// <summary>
		///   Obtient ou définit le titre.
		/// </summary>
		[DataMember]
		public string Titre { get; set; }

		/// <summary>
		///   Obtient ou définit le titre libellé.
		/// </summary>
		[DataMember]
		public string TitreLibelle { get; set; }

		/// <summary>
		///   Obtient ou définit le nom.
		/// </summary>
		[DataMember]
		public string Nom { get; set; }

		/// <summary>
		///   Obtient ou définit le prénom.
		/// </summary>
		[DataMember]
		public string Prenom { get; set; }

		/// <summary>
		///   Obtient ou définit le nom commercial.
		/// </summary>
		[DataMember]
		public string NomCommercial { get; set; }

		/// <summary>
		///   Obtient ou définit le numéro de SIRET.
		/// </summary>
		[DataMember]
		public string NumeroSiret { get; set; }

		/// <summary>
		///   Obtient ou définit le numéro de SIREN.
		/// </summary>
		[DataMember]
		public string NumeroSiren { get; set; }

		/// <summary>
		///   Obtient ou définit le numéro de TVA.
		/// </summary>
		[DataMember]
		public string NumeroTVA { get; set; }

		/// <summary>
		///   Obtient ou définit le code activité.
		/// </summary>
		[DataMember]
		public string CodeActivite { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé de l'activité.
		/// </summary>
		[DataMember]
		public string LibelleActivite { get; set; }

		/// <summary>
		///   Obtient ou définit le code APE2.
		/// </summary>
		[DataMember]
		public string CodeAPE2 { get; set; }

		/// <summary>
		///   Obtient ou définit le code catégorie de revenu.
		/// </summary>
		[DataMember]
		public string CodeCategorieRevenu { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé de la catégorie de revenu.
		/// </summary>
		[DataMember]
		public string LibelleCategorieRevenu { get; set; }

		/// <summary>
		///   Obtient ou définit le code catégorie de service.
		/// </summary>
		[DataMember]
		public string CodeCategorieService { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé de la catégorie de service.
		/// </summary>
		[DataMember]
		public string LibelleCategorieService { get; set; }

		/// <summary>
		///   Obtient ou définit le code du CPF.
		/// </summary>
		[DataMember]
		public string CodeCPF { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé du CPF.
		/// </summary>
		[DataMember]
		public string LibelleCPF { get; set; }

		/// <summary>
		///   Obtient ou définit le code de la forme juridique.
		/// </summary>
		[DataMember]
		public string CodeFormeJuridique { get; set; }

		/// <summary>
		///   Obtient ou définit le code insee de la forme juridique.
		/// </summary>
		[DataMember]
		public string CodeInseeFormeJuridique { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé de la forme juridique.
		/// </summary>
		[DataMember]
		public string LibelleFormeJuridique { get; set; }

		/// <summary>
		///   Obtient ou définit si le dossier a une forme sociétaire.
		/// </summary>
		[DataMember]
		public bool FormeSocietaire { get; set; }

		/// <summary>
		///   Obtient ou définit le code du régime fiscal.
		/// </summary>
		[DataMember]
		public string CodeRegimeFiscal { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé du régime fiscal.
		/// </summary>
		[DataMember]
		public string LibelleRegimeFiscal { get; set; }

		/// <summary>
		///   Obtient ou définit la date du RCS.
		/// </summary>
		[DataMember]
		public DateTime? DateRCS { get; set; }

		/// <summary>
		///   Obtient ou définit le lieu de RCS.
		/// </summary>
		[DataMember]
		public string LieuRCS { get; set; }

		/// <summary>
		///   Obtient ou définit le numéro de RCS.
		/// </summary>
		[DataMember]
		public string NumeroRCS { get; set; }

		/// <summary>
		///   Obtient ou définit la date du RM.
		/// </summary>
		[DataMember]
		public DateTime? DateRM { get; set; }

		/// <summary>
		///   Obtient ou définit le lieu du RM.
		/// </summary>
		[DataMember]
		public string LieuRM { get; set; }

		/// <summary>
		///   Obtient ou définit le numéro du RM.
		/// </summary>
		[DataMember]
		public string NumeroRM { get; set; }

		/// <summary>
		///   Obtient ou définit  l'adresse du siège.
		/// </summary>
		[DataMember]
		public AdresseV1 AdresseSiege { get; set; }

		/// <summary>
		///   Obtient ou définit l'adresse de correspondance.
		/// </summary>
		[DataMember]
		public AdresseV1 AdresseCorrespondance { get; set; }

		/// <summary>
		///   Obtient ou définit les coordonnées de l'entreprise
		/// </summary>
		[DataMember]
		public CoordonneesV1 Coordonnees { get; set; }

		/// <summary>
		///   Obtient ou définit la liste des associés
		/// </summary>
		[DataMember]
		public List<DPAssocieV1> ListeAssocies { get; set; }

		/// <summary>
		///   Obtient ou définit le collaborateur responsable.
		/// </summary>
		[DataMember]
		public DPCollaborateurV1 Responsable { get; set; }

		/// <summary>
		///   Obtient ou définit le collaborateur supplémentaire 1.
		/// </summary>
		[DataMember]
		public DPCollaborateurV1 CollaborateurSupplementaire1 { get; set; }

		/// <summary>
		///   Obtient ou définit le collaborateur supplémentaire 2.
		/// </summary>
		[DataMember]
		public DPCollaborateurV1 CollaborateurSupplementaire2 { get; set; }

		/// <summary>
		///   Obtient ou définit le collaborateur supplémentaire 3.
		/// </summary>
		[DataMember]
		public DPCollaborateurV1 CollaborateurSupplementaire3 { get; set; }

		/// <summary>
		///   Obtient ou définit le collaborateur supplémentaire 4.
		/// </summary>
		[DataMember]
		public DPCollaborateurV1 CollaborateurSupplementaire4 { get; set; }

		/// <summary>
		///   Obtient ou définit le collaborateur supplémentaire 5.
		/// </summary>
		[DataMember]
		public DPCollaborateurV1 CollaborateurSupplementaire5 { get; set; }

		/// <summary>
		///   Obtient ou définit le collaborateur supplémentaire 6.
		/// </summary>
		[DataMember]
		public DPCollaborateurV1 CollaborateurSupplementaire6 { get; set; }

		/// <summary>
		///   Obtient ou définit le collaborateur supplémentaire 7.
		/// </summary>
		[DataMember]
		public DPCollaborateurV1 CollaborateurSupplementaire7 { get; set; }

		/// <summary>
		///   Obtient ou définit le collaborateur supplémentaire 8.
		/// </summary>
		[DataMember]
		public DPCollaborateurV1 CollaborateurSupplementaire8 { get; set; }

		/// <summary>
		///   Obtient ou définit le collaborateur supplémentaire 9.
		/// </summary>
		[DataMember]
		public DPCollaborateurV1 CollaborateurSupplementaire9 { get; set; }

		/// <summary>
		///   Obtient ou définit les informations Gestion Interne.
		/// </summary>
		[DataMember]
		public DPGIEntrepriseV1 InformationsGI { get; set; }

		/// <summary>
		///   Obtient ou définit si la société est soumise à l'IS.
		/// </summary>
		[DataMember]
		public bool EstSoumisIS { get; set; }

		/// <summary>
		///   Obtient ou définit l'interlocuteur recette SIE.
		/// </summary>
		[DataMember]
		public string InterlocuteurRecetteSIE { get; set; }

		/// <summary>
		///   Obtient ou définit le type de compta client.
		/// </summary>
		[DataMember]
		public int TypeComptaClient { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé du type de compta client.
		/// </summary>
		[DataMember]
		public string LibelleTypeComptaClient { get; set; }

		/// <summary>
		///   Obtient ou définit le type de facturation client.
		/// </summary>
		[DataMember]
		public int TypeFacturationClient { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé du type de facturation client.
		/// </summary>
		[DataMember]
		public string LibelleTypeFacturationClient { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé du dossier.
		/// </summary>
		[DataMember]
		public string LibelleDossier { get; set; }

		/// <summary>
		///   Obtient ou définit le code NAFU.
		/// </summary>
		[DataMember]
		public string CodeNAFU { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé NAFU.
		/// </summary>
		[DataMember]
		public string LibelleNAFU { get; set; }

		/// <summary>
		///   Obtient ou définit le type du dossier.
		/// </summary>
		[DataMember]
		public int? TypeDossier { get; set; }

		/// <summary>
		///   Obtient ou définit le libellé du type dossier.
		/// </summary>
		[DataMember]
		public string LibelleTypeDossier { get; set; }

		/// <summary>
		///   Obtient ou définit les données FRP
		/// </summary>
		[DataMember]
		public DPFRPV1 FRP { get; set; }

		/// <summary>
		///   Obtient ou définit les informations relatives à la fiscalité du dossier.
		/// </summary>
		[DataMember]
		public DPFiscalV1 Fiscal { get; set; }

		/// <summary>
		///   Obtient ou définit les informations relatives à la TVA du dossier.
		/// </summary>
		[DataMember]
		public DPTVAV1 TVA { get; set; }

		/// <summary>
		///   Obtient ou définit le flag "DossierDeTest".
		/// </summary>
		[DataMember]
		public bool DossierDeTest { get; set; }

		/// <summary>
		///   Obtient ou définit la liste des partenaires
		/// </summary>
		[DataMember]
		public List<DPPartenaireV1> Partenaires { get; set; }

		/// <summary>
		/// Obtient ou définit la date de création de l'entreprise
		/// </summary>
		[DataMember]
		public DateTime? DateCreation { get; set; }

		/// <summary>
		/// Obtient ou définit le motif de la création
		/// </summary>
		[DataMember]
		public string MotifCreation { get; set; }

		/// <summary>
		/// Obtient ou définit la date de cessation de l'entreprise
		/// </summary>
		[DataMember]
		public DateTime? DateCessation { get; set; }

		/// <summary>
		/// Obtient ou définit la date de liquidation de l'entreprise
		/// </summary>
		[DataMember]
		public DateTime? DateLiquidation { get; set; }

		/// <summary>
		///   Obtient ou définit la liste des participations
		/// </summary>
		[DataMember]
		public List<DPParticipationV1> ListeParticipations { get; set; }
		
		/// <summary>
		///   Obtient ou définit les informations juridiques
		/// </summary>
		[DataMember]
		public DPJuridiqueV1 Juridique { get; set; }

		/// <summary>
		/// Obtient ou définit la liste des établissements
		/// </summary>
		[DataMember]
		public List<DPEtablissementV1> ListeEtablissements { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du mode de tenue
		/// </summary>
		[DataMember]
		public short? ModeTenueComptabiliteId { get; set; }

		/// <summary>
		/// Obtient ou définit le libellé du mode de tenue
		/// </summary>
		[DataMember]
		public string ModeTenueComptabiliteLibelle { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du type de compta
		/// </summary>
		[DataMember]
		public short? TypeComptabiliteClientId { get; set; }

		/// <summary>
		/// Obtient ou définit le libellé du type de compta
		/// </summary>
		[DataMember]
		public string TypeComptabiliteClientLibelle { get; set; }

		/// <summary>
		/// Obtient ou définit si le dossier est en reprise de balance
		/// </summary>
		[DataMember]
		public bool? EstDossierEnRepriseBalance { get; set; }

		/// <summary>
		/// Obtient ou définit si le dossier est tenu sur Tortalia
		/// </summary>
		[DataMember]
		public bool? EstTenuSurTortalia { get; set; }
	}
}
