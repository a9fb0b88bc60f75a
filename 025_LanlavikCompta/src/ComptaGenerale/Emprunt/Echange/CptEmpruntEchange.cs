/*
 * Serializable data contract for one account setup record: a group of Cpt… string codes, nullable
 * flags and enums, a Libelle and an analytic ListeAffectation list. Every property is a
 * DataMember, so the full shape goes through DataContractSerializer. The nullable bool and enum
 * members stay null when a sender omits them, so receivers can tell "not given" apart from false
 * or the enum's first value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Echanges.Generique;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class CptEmpruntEchange
	{
		[DataMember]
		public bool? AnaObligatoire { get; set; }
		[DataMember]
		public bool? ArretSurZoneAna { get; set; }
		[DataMember]
		public EnumCategorieEmprunt? CategorieEmprunt { get; set; }
		[DataMember]
		public string Cpt { get; set; }
		[DataMember]
		public string CptAttente { get; set; }
		[DataMember]
		public string CptBanque { get; set; }
		[DataMember]
		public string CptCapital { get; set; }
		[DataMember]
		public string CptChgeAPAss { get; set; }
		[DataMember]
		public string CptChgeAPFrais { get; set; }
		[DataMember]
		public string CptChgeAPInt { get; set; }
		[DataMember]
		public string CptChgeAss { get; set; }
		[DataMember]
		public string CptChgeCAAss { get; set; }
		[DataMember]
		public string CptChgeCAFrais { get; set; }
		[DataMember]
		public string CptChgeCAInt { get; set; }
		[DataMember]
		public string CptChgeFrais { get; set; }
		[DataMember]
		public string CptChgeInt { get; set; }
		[DataMember]
		public bool? GenerationEcriture { get; set; }
		/// <summary>
		/// Id is a non-nullable Guid marked with KeyAttribute, so an instance whose Id was never
		/// set sends Guid.Empty instead of null.
		/// </summary>
		[KeyAttribute, DataMember]
		public Guid Id { get; set; }
		[DataMember]
		public string Libelle { get; set; }
		[DataMember]
		public EnumModeRemboursementEmprunt? ModeRembtEmprunt { get; set; }
		/// <summary>
		/// ListeAffectation has no initializer and starts null, not empty, so readers must check
		/// for null before iterating.
		/// </summary>
		[DataMember]
		public List<AnaGeneriqueEchange> ListeAffectation { get; set; }
	}
}
