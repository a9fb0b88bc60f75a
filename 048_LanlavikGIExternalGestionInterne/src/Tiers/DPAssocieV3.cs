/*
 * Associate contract nesting CoordonneesV3 and AdresseV3, with identity, legal-form, birth,
 * social-security, family-status and activity fields, plus a list of per-period DPAssocieExoV3
 * entries. Coded values travel as pairs of a code or id and its label. Nothing here keeps the two
 * halves of a pair consistent, so a consumer gets only what the producer set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[DataContract]
	public class DPAssocieV3
	{
		[DataMember]
		public Guid Id { get; set; }
		[DataMember]
		public string Nom { get; set; }
		[DataMember]
		public string Prenom { get; set; }
		[DataMember]
		public string Titre { get; set; }
		[DataMember]
		public string TitreLibelle { get; set; }
		[DataMember]
		public DateTime? DateEntree { get; set; }
		[DataMember]
		public DateTime? DateSortie { get; set; }
		/// <summary>
		/// Nested objects are null when omitted, so readers must check them before reaching Email
		/// or Ville.
		/// </summary>
		[DataMember]
		public CoordonneesV3 Coordonnees { get; set; }
		[DataMember]
		public AdresseV3 Adresse { get; set; }
		[DataMember]
		public string CodeFormeJuridique { get; set; }
		[DataMember]
		public string CodeInseeFormeJuridique { get; set; }
		[DataMember]
		public string LibelleFormeJuridique { get; set; }
		/// <summary>
		/// Plain bools deserialize as false when omitted, so false can also mean the value was not
		/// sent.
		/// </summary>
		[DataMember]
		public bool FormeSocietaire { get; set; }
		[DataMember]
		public bool EstResponsable { get; set; }
		[DataMember]
		public string NumeroSiret { get; set; }
		[DataMember]
		public DateTime? DateNaissance { get; set; }
		[DataMember]
		public string CommuneNaissance { get; set; }
		[DataMember]
		public string NomNaissance { get; set; }
		/// <summary>
		/// The birth country travels as an ISO code, a second code and a label, the same way as in
		/// AdresseV3.
		/// </summary>
		[DataMember]
		public string PaysNaissanceCodeIso { get; set; }
		[DataMember]
		public string PaysNaissanceCodeDeb { get; set; }
		[DataMember]
		public string LibellePaysNaissance { get; set; }
		[DataMember]
		public string NumeroSecuriteSociale { get; set; }
		[DataMember]
		public string CleSecuriteSociale { get; set; }
		[DataMember]
		public string DepartementNaissance { get; set; }
		[DataMember]
		public DateTime? DateDeces { get; set; }
		/// <summary>
		/// Spouse status, family situation and matrimonial regime are short ids, nullable for
		/// unknown, each paired with a label string.
		/// </summary>
		[DataMember]
		public short? StatutConjointId { get; set; }
		[DataMember]
		public string StatutConjointLib { get; set; }
		[DataMember]
		public short? SituationFamilialeId { get; set; }
		[DataMember]
		public string SituationFamilialeLib { get; set; }
		[DataMember]
		public short? RegimeMatrimonialId { get; set; }
		[DataMember]
		public string RegimeMatrimonialLib { get; set; }
		/// <summary>
		/// Unlike FormeSocietaire and EstResponsable, these bools are nullable, which keeps unknown
		/// apart from false.
		/// </summary>
		[DataMember]
		public bool? EstDirigeantNonAssocie { get; set; }
		[DataMember]
		public bool? ParticipeAExploitation { get; set; }
		[DataMember]
		public DateTime? DateDebutActivite { get; set; }
		/// <summary>
		/// Holds one DPAssocieExoV3 per period, each told apart by its PeriodeId. The list is null
		/// when omitted.
		/// </summary>
		[DataMember]
		public List<DPAssocieExoV3> ListeAssocieExo { get; set; }
		[DataMember]
		public string FonctionInterlocuteurCode { get; set; }
		[DataMember]
		public string FonctionInterlocuteurLib { get; set; }
		[DataMember]
		public string TypeAffiliationCode { get; set; }
		[DataMember]
		public string TypeAffiliationLibelle { get; set; }
		[DataMember]
		public string NumeroFiscal { get; set; }
	}
}
