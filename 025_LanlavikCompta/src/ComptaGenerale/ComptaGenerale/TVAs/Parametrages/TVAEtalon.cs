/*
 * Holds one reference TVA code definition as a DataContract, keyed by TVAEtalonId, with its own
 * Etalon domain and dossier ids. Unlike TVA, it keeps Compte and TypeTauxTVACode as strings,
 * carries TauxLibre directly, and has no per-ExerciceId list.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
	using System;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
	using Lanlavik.Data;
    using System.Runtime.Serialization;

	[DataContract]
	public class TVAEtalon
	{
		#region Data

		#region TVAEtalonId
		[Key]
		[DataMember]
		public Guid TVAEtalonId { get; set; }
		#endregion // TVAEtalonId

		#region DomaineEtalonId
		[DataMember]
		public Int32 DomaineEtalonId { get; set; }
		#endregion // DomaineEtalonId

		#region DossierEtalonId
		[DataMember]
		public Guid DossierEtalonId { get; set; }
		#endregion // DossierEtalonId

		#region ClasseTVA
		[DataMember]
		public ClasseTVA ClasseTVA { get; set; }
		#endregion // ClasseTVA

		#region Code
		[DataMember]
		public String Code { get; set; }
		#endregion // Code

		#region CodeTerritoireTVA
		[DataMember]
		public String CodeTerritoireTVA { get; set; }
		#endregion // CodeTerritoireTVA

		#region Compte
		/// <summary>
		/// A string, whereas TVAExo holds a Guid CompteId.
		/// </summary>
		[DataMember]
		public String Compte { get; set; }
		#endregion // Compte

		#region DateDebut
		[DataMember]
		public DateTime? DateDebut { get; set; }
		#endregion // DateDebut

		#region DateFin
		[DataMember]
		public DateTime? DateFin { get; set; }
		#endregion // DateFin

		#region FaitGenerateurTVA
		[DataMember]
		public FaitGenerateurTVA? FaitGenerateurTVA { get; set; }
		#endregion // FaitGenerateurTVA

		#region Libelle
		[DataMember]
		public String Libelle { get; set; }
		#endregion // Libelle

		#region TauxLibre
		/// <summary>
		/// Nullable, so an absent rate stays null rather than zero.
		/// </summary>
		[DataMember]
		public Decimal? TauxLibre { get; set; }
		#endregion // TauxLibre

		#region TypeCodeTVA
		[DataMember]
		public TypeCodeTVA TypeCodeTVA { get; set; }
		#endregion // TypeCodeTVA

		#region TypeTauxTVA
		/// <summary>
		/// The region is named TypeTauxTVA, but the member, and so its serialized name, is
		/// TypeTauxTVACode, a string rather than the TypeTauxTVA enum that TVA uses.
		/// </summary>
		[DataMember]
		public String TypeTauxTVACode { get; set; }
		#endregion // TypeTauxTVA

		#region EstTVA0
		/// <summary>
		/// A plain Boolean, so it reads as false when absent.
		/// </summary>
		[DataMember]
		public Boolean EstTVA0 { get; set; }
		#endregion // EstTVA0

		#region TVAAutoLiquidationId
		[DataMember]
		public Guid? TVAAutoLiquidationId { get; set; }
		#endregion // TVAAutoLiquidationId

		#endregion // Data
	}
}
