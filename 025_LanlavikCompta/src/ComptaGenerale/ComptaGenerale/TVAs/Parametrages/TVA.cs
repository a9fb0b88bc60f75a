/*
 * Describes one TVA code of a dossier as a DataContract: enum classifications, an optional
 * validity window, an optional TVAAutoLiquidationId and a list of TVAExo entries. Id is the only
 * member marked Key in this class.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
	using System;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
	using Lanlavik.Data;
	using System.Collections.Generic;
	using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using System.Runtime.Serialization;

	[DataContract]
	public class TVA
	{
		#region Data

		#region Id
		[Key]
		[DataMember]
		public Guid Id { get; set; }
		#endregion // Id

		#region DossierId
		[DataMember]
		public Guid DossierId { get; set; }
		#endregion // DossierId

		#region ClasseTVA
		/// <summary>
		/// ClasseTVA, TypeCodeTVA, TypeOperationTVA and TypeTauxTVA are not nullable, so an unset
		/// one reads as its enum's zero value, unlike FaitGenerateurTVA, which can be null.
		/// </summary>
		[DataMember]
		public ClasseTVA ClasseTVA { get; set; }
		#endregion // ClasseTVA

		#region Code
		[DataMember]
		public String Code { get; set; }
		#endregion // Code

		#region DateFin
		/// <summary>
		/// Both dates are nullable, and this class sets no order between them.
		/// </summary>
		[DataMember]
		public DateTime? DateFin { get; set; }
		#endregion // DateFin

		#region DateDebut
		[DataMember]
		public DateTime? DateDebut { get; set; }
		#endregion // DateDebut

		#region FaitGenerateurTVA
		[DataMember]
		public FaitGenerateurTVA? FaitGenerateurTVA { get; set; }
		#endregion // FaitGenerateurTVA

		#region Libelle
		[DataMember]
		public String Libelle { get; set; }
		#endregion // Libelle

		#region TVAAutoLiquidationId
		/// <summary>
		/// Guid? rather than Guid, so the absence of a value is null instead of Guid.Empty.
		/// </summary>
		[DataMember]
		public Guid? TVAAutoLiquidationId { get; set; }
		#endregion // TVAAutoLiquidationId

		#region TypeCodeTVA
		[DataMember]
		public TypeCodeTVA TypeCodeTVA { get; set; }
		#endregion // TypeCodeTVA

		#region EstProrata
		[DataMember]
		public Boolean EstProrata { get; set; }
		#endregion // EstProrata

		#region TypeOperationTVA
		[DataMember]
		public TypeOperationTVA TypeOperationTVA { get; set; }
		#endregion // TypeOperationTVA

		#region TypeTauxTVA
		/// <summary>
		/// ListeTvaExo below is not created by this class, so it stays null until assigned or
		/// deserialized.
		/// </summary>
		[DataMember]
		public TypeTauxTVA TypeTauxTVA { get; set; }
		#endregion // TypeTauxTVA

		#region ListeTvaExo
		/// <summary>
		///  Initialise la liste des TVA par exo.
		/// </summary>
		[DataMember]
		public List<TVAExo> ListeTvaExo { get; set; }
		#endregion // ListeTvaExo

		#endregion // Data

	}
}
