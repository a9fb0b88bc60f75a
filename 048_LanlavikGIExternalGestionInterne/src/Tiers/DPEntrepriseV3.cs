/*
 * Full enterprise record: identity and registration numbers, activity and legal classifications,
 * register entries, head-office and correspondence addresses, and associates. It also holds ten
 * collaborator slots, accounting and billing settings, and nested FRP, Fiscal, TVA and Juridique
 * sub-objects. Most coded values come as a code or id plus its label. Nested objects and lists are
 * null when omitted, while plain ints and bools fall back to 0 and false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[DataContract]
	public class DPEntrepriseV3
	{
		[DataMember]
		public Guid Id { get; set; }
		[DataMember]
		public string Code { get; set; }
		[DataMember]
		public string Titre { get; set; }
		[DataMember]
		public string TitreLibelle { get; set; }
		[DataMember]
		public string Nom { get; set; }
		[DataMember]
		public string Prenom { get; set; }
		[DataMember]
		public string NomCommercial { get; set; }
		/// <summary>
		/// Siret, Siren and TVA numbers are plain strings. Nothing here checks their format or that
		/// one matches another.
		/// </summary>
		[DataMember]
		public string NumeroSiret { get; set; }
		[DataMember]
		public string NumeroSiren { get; set; }
		[DataMember]
		public string NumeroTVA { get; set; }

		[DataMember]
		public string CodeActivite { get; set; }
		[DataMember]
		public string LibelleActivite { get; set; }
		[DataMember]
		public string LibelleActiviteExercee { get; set; }
		[DataMember]
		public string CodeAPE2 { get; set; }
		[DataMember]
		public string LibelleCodeAPE2 { get; set; }
		[DataMember]
		public string CodeCategorieRevenu { get; set; }
		[DataMember]
		public string LibelleCategorieRevenu { get; set; }
		[DataMember]
		public string CodeCategorieService { get; set; }
		[DataMember]
		public string LibelleCategorieService { get; set; }
		[DataMember]
		public string CodeCPF { get; set; }
		[DataMember]
		public string LibelleCPF { get; set; }

		[DataMember]
		public string CodeFormeJuridique { get; set; }
		[DataMember]
		public string CodeInseeFormeJuridique { get; set; }
		[DataMember]
		public string LibelleFormeJuridique { get; set; }
		[DataMember]
		public bool FormeSocietaire { get; set; }
		[DataMember]
		public string CodeRegimeFiscal { get; set; }
		[DataMember]
		public string LibelleRegimeFiscal { get; set; }

		/// <summary>
		/// Registration date, place and number come as two parallel triples, RCS and RM, and each
		/// part is optional.
		/// </summary>
		[DataMember]
		public DateTime? DateRCS { get; set; }
		[DataMember]
		public string LieuRCS { get; set; }
		[DataMember]
		public string NumeroRCS { get; set; }
		[DataMember]
		public DateTime? DateRM { get; set; }
		[DataMember]
		public string LieuRM { get; set; }
		[DataMember]
		public string NumeroRM { get; set; }

		/// <summary>
		/// These are two independent AdresseV3 values. Nothing here derives the correspondence
		/// address from the head office.
		/// </summary>
		[DataMember]
		public AdresseV3 AdresseSiege { get; set; }
		[DataMember]
		public AdresseV3 AdresseCorrespondance { get; set; }
		[DataMember]
		public CoordonneesV3 Coordonnees { get; set; }
		/// <summary>
		/// Associates reuse DPAssocieV3, so each one carries its own per-period DPAssocieExoV3
		/// list.
		/// </summary>
		[DataMember]
		public List<DPAssocieV3> ListeAssocies { get; set; }

		/// <summary>
		/// Ten fixed slots, Responsable plus nine numbered extras, stand in place of a list. Any
		/// slot may be null, and an eleventh collaborator would need a new member.
		/// </summary>
		[DataMember]
		public DPCollaborateurV3 Responsable { get; set; }
		[DataMember]
		public DPCollaborateurV3 CollaborateurSupplementaire1 { get; set; }
		[DataMember]
		public DPCollaborateurV3 CollaborateurSupplementaire2 { get; set; }
		[DataMember]
		public DPCollaborateurV3 CollaborateurSupplementaire3 { get; set; }
		[DataMember]
		public DPCollaborateurV3 CollaborateurSupplementaire4 { get; set; }
		[DataMember]
		public DPCollaborateurV3 CollaborateurSupplementaire5 { get; set; }
		[DataMember]
		public DPCollaborateurV3 CollaborateurSupplementaire6 { get; set; }
		[DataMember]
		public DPCollaborateurV3 CollaborateurSupplementaire7 { get; set; }
		[DataMember]
		public DPCollaborateurV3 CollaborateurSupplementaire8 { get; set; }
		[DataMember]
		public DPCollaborateurV3 CollaborateurSupplementaire9 { get; set; }

		/// <summary>
		/// Additional GI data is carried as a separate DPGIEntrepriseV3 object, which may be null.
		/// </summary>
		[DataMember]
		public DPGIEntrepriseV3 InformationsGI { get; set; }

		[DataMember]
		public bool EstSoumisIS { get; set; }
		[DataMember]
		public string InterlocuteurRecetteSIE { get; set; }
		/// <summary>
		/// The Type fields are non-nullable ints, so an omitted one reads as 0 beside its label.
		/// TypeDossier below is int? and can be null.
		/// </summary>
		[DataMember]
		public int TypeComptaClient { get; set; }
		[DataMember]
		public string LibelleTypeComptaClient { get; set; }
		[DataMember]
		public int TypeFacturationClient { get; set; }
		[DataMember]
		public string LibelleTypeFacturationClient { get; set; }
		[DataMember]
		public int TypeNotesDeFraisClient { get; set; }
		[DataMember]
		public string LibelleTypeNotesDeFraisClient { get; set; }
		[DataMember]
		public int TypeGedClient { get; set; }
		[DataMember]
		public string LibelleTypeGedClient { get; set; }
		[DataMember]
		public string LibelleDossier { get; set; }
		[DataMember]
		public string CodeNAFU { get; set; }
		[DataMember]
		public string LibelleNAFU { get; set; }
		[DataMember]
		public int? TypeDossier { get; set; }
		[DataMember]
		public string LibelleTypeDossier { get; set; }
		/// <summary>
		/// FRP, Fiscal and TVA are separate sub-contracts, and each may be null.
		/// </summary>
		[DataMember]
		public DPFRPV3 FRP { get; set; }
		[DataMember]
		public DPFiscalV3 Fiscal { get; set; }
		[DataMember]
		public DPTVAV3 TVA { get; set; }

		[DataMember]
		public bool DossierDeTest { get; set; }

		/// <summary>
		/// Partners, participations and establishments are lists that arrive null, not empty, when
		/// omitted.
		/// </summary>
		[DataMember]
		public List<DPPartenaireV3> Partenaires { get; set; }

		[DataMember]
		public DateTime? DateCreation { get; set; }
		[DataMember]
		public string MotifCreation { get; set; }
		[DataMember]
		public DateTime? DateCessation { get; set; }
		[DataMember]
		public DateTime? DateLiquidation { get; set; }
		[DataMember]
		public List<DPParticipationV3> ListeParticipations { get; set; }
		[DataMember]
		public DPJuridiqueV3 Juridique { get; set; }
		/// <summary>
		/// Establishments use DPEtablissementV3, not DPEtablissementV1 with its V1 address and
		/// contact types.
		/// </summary>
		[DataMember]
		public List<DPEtablissementV3> ListeEtablissements { get; set; }
		/// <summary>
		/// Short ids paired with labels. They are nullable, so an unset mode or type stays distinct
		/// from 0.
		/// </summary>
		[DataMember]
		public short? ModeTenueComptabiliteId { get; set; }
		[DataMember]
		public string ModeTenueComptabiliteLibelle { get; set; }
		[DataMember]
		public short? TypeComptabiliteClientId { get; set; }
		[DataMember]
		public string TypeComptabiliteClientLibelle { get; set; }
		/// <summary>
		/// Unlike DossierDeTest and EstSoumisIS, these bools are nullable, which keeps unknown
		/// apart from false.
		/// </summary>
		[DataMember]
		public bool? EstDossierEnRepriseBalance { get; set; }
		[DataMember]
		public bool? EstTenuSurTortalia { get; set; }
		/// <summary>
		/// Holds an id as a Guid?, which is null when no default is set.
		/// </summary>
		[DataMember]
		public Guid? ExerciceParDefaut { get; set; }

	}
}
