/*
 * Describes one TVA code line of a declaration as a serialisable data contract. DeclarationTVA
 * holds these in ListeTVACode, and each one nests its DeclarationTVASynthese rows, which in turn
 * nest DeclarationTVATiers rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	using Data;

	// CFGIP_CONTRACT_ATTRIBUTE
	[ DataContract ]
	public class DeclarationTVACode
	{
		#region Propriétés		

		/// <summary>
		/// Non-nullable, so a new or unfilled instance reads as not excluded (false).
		/// </summary>
		[DataMember]
		public bool EstExcluDeclaration { get; set; }

		[DataMember]
		public FaitGenerateurTVA FaitGenerateurTVA { get; set; }

		/// <summary>SetIfNull_Id</summary>
		[ DataMember ]
        [Key]
        public Guid Id { get; set; }

		/// <summary>
		/// Next level of the declaration tree. Nothing here creates the list, so it stays null
		/// until a caller or the serializer sets it.
		/// </summary>
		[DataMember]
		public List<DeclarationTVASynthese> ListeTVASynthese { get; set; }

		[DataMember]
		public TypeOperationTVA TypeOperationTVA { get; set; }

		/// <summary>
		/// Code
		/// </summary>		
		[DataMember]
		public string Code { get; set; }
		/// <summary>
		/// Libelle
		/// </summary>		
		[DataMember]
		public string Libelle { get; set; }
		/// <summary>
		/// TVAId
		/// </summary>		
		[DataMember]
		public Guid TVAId { get; set; }
		#endregion
	}
}
