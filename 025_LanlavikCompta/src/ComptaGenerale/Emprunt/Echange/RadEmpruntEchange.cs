/*
 * Data contract with the same members as CptEmpruntEchange, except that it carries a Rad string
 * where that class has Cpt, so matching members can be copied one for one between the two. Its
 * nullable flags and enums stay null when omitted, and ListeAffectation starts null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Echanges.Generique;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class RadEmpruntEchange
	{
		[DataMember]
		public bool? AnaObligatoire { get; set; }
		[DataMember]
		public bool? ArretSurZoneAna { get; set; }
		[DataMember]
		public EnumCategorieEmprunt? CategorieEmprunt { get; set; }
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
		/// Id is a non-nullable Guid marked with KeyAttribute, sending Guid.Empty when unset.
		/// </summary>
		[KeyAttribute, DataMember]
		public Guid Id { get; set; }
		[DataMember]
		public string Libelle { get; set; }
		[DataMember]
		public EnumModeRemboursementEmprunt? ModeRembtEmprunt { get; set; }
		/// <summary>
		/// Rad is the only member with no counterpart in CptEmpruntEchange, which carries Cpt
		/// instead.
		/// </summary>
		[DataMember]
		public string Rad { get; set; }
		[DataMember]
		public List<AnaGeneriqueEchange> ListeAffectation { get; set; }
	}
}
