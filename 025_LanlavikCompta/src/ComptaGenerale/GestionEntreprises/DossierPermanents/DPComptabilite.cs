namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	using System;
	using System.Linq;
	using Lanlavik.CFGIP.Common;
	using System.Runtime.Serialization;

	/// <summary>
	/// Classe permettant de gérer les informations de comptabilité de l'établissement
	/// </summary>
	[DataContract()]
	[Lanlavik.Compta.Common.DonneeParametrees.Queryable(Value = true)]
	[Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "DPComptabilite")]
	public class DPComptabilite
	{
		/// <summary>
		///Identifiant du type de comptabilité de l'établissement
		/// </summary>
		[DataMember()]
		[Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "IdTypeCpta")]
		public int IdTypeCpta
		{
			// Not nullable, so a missing value reads as 0.
			get; set;
		}

		/// <summary>
		/// Identifiant du type de comptabilité optimisée
		/// </summary>
		[DataMember()]
		[Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "IdTypeCptaOpt")]
		public int IdTypeCptaOpt
		{
			get; set;
		}

		/// <summary>
		/// Libellé du type de comptabilité pour l'établissement
		/// </summary>
		[DataMember()]
		[Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "LibTypeCpta")]
		public string LibTypeCpta
		{
			get; set;
		}

		/// <summary>
		/// Libellé du type de comptabilité optimisée
		/// </summary>
		[DataMember()]
		[Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "LibTypeCptaOpt")]
		public string LibTypeCptaOpt
		{
			get; set;
		}

		/// <summary>
		/// Date de début du dernier changement de comptabilité pour l'établissement
		/// </summary>
		[DataMember()]
		[Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "TypeCptaDtDebut")]
		public Nullable<DateTime> TypeCptaDtDebut
		{
			// Null when no change of accounting type has been recorded.
			get; set;
		}

		/// <summary>
		/// Three states: null when not filled in, otherwise true or false.
		/// </summary>
		[DataMember()]
		[Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "FlDossReprBal")]
		public Nullable<bool> FlDossReprBal
		{
			get; set;
		}

		[DataMember()]
		[Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "FlDossTenu")]
		public Nullable<bool> FlDossTenu
		{
			get; set;
		}
	}
}
