/*
 * Holds one period's capital figures in Init and Actu pairs, keyed by Id and linked to a period by
 * PeriodeId. The pairs cover share count and value, voting rights, NbPersMoral and NbPersPhys
 * counts, and capital amount.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	/// <summary>
	/// Entité : DPJuridiqueExo
	/// </summary>
	[MappingName(Name = "DPJuridiqueExo")]
	[Queryable(Value = true)]
	[DataContract()]
	public class DPJuridiqueExo
	{
		#region proprietes
		
		/// <summary>
		/// When this record is the first entry of DPJuridique.JuridiqueExos, JuridiqueDictionnaire
		/// returns this Id and PeriodeId as its own.
		/// </summary>
		[Key]
		[DataMember]
		public Guid Id
		{
			get;
			set;
		}

		[MappingName(Name = "NbPartKlSocActu")]
		[DataMember]
		public Decimal NbPartKlSocActu
		{
			get;
			set;
		}
		
		[MappingName(Name = "NbPartKlSocInit")]
		[DataMember]
		public Decimal NbPartKlSocInit
		{
			get;
			set;
		}
		
		[MappingName(Name = "ValPartKlSocActu")]
		[DataMember]
		public Decimal ValPartKlSocActu
		{
			get;
			set;
		}
		
		[MappingName(Name = "ValPartKlSocInit")]
		[DataMember]
		public Decimal ValPartKlSocInit
		{
			get;
			set;
		}
		
		[MappingName(Name = "NbDroitVoteActu")]
		[DataMember]
		public Decimal NbDroitVoteActu
		{
			get;
			set;
		}
		
		[MappingName(Name = "NbDroitVoteInit")]
		[DataMember]
		public Decimal NbDroitVoteInit
		{
			get;
			set;
		}
		
		/// <summary>
		/// The NbPersMoral and NbPersPhys counts are stored as Decimal, while
		/// InformationClientJuridiquesPeriodique holds its associate counts as int?. Every value
		/// here defaults to 0 when unset.
		/// </summary>
		[MappingName(Name = "NbPersMoralActu")]
		[DataMember]
		public Decimal NbPersMoralActu
		{
			get;
			set;
		}
		
		[MappingName(Name = "NbPersMoralInit")]
		[DataMember]
		public Decimal NbPersMoralInit
		{
			get;
			set;
		}
		
		[MappingName(Name = "NbPersPhysActu")]
		[DataMember]
		public Decimal NbPersPhysActu
		{
			get;
			set;
		}
		
		[MappingName(Name = "NbPersPhysInit")]
		[DataMember]
		public Decimal NbPersPhysInit
		{
			get;
			set;
		}
		
		[MappingName(Name = "MtKlSocActu")]
		[DataMember]
		public Decimal MtKlSocActu
		{
			get;
			set;
		}
		
		[MappingName(Name = "MtKlSocInit")]
		[DataMember]
		public Decimal MtKlSocInit
		{
			get;
			set;
		}
		
		/// <summary>
		/// Id de la période (Date de début d'exercice).
		/// </summary>
		[MappingName(Name = "PeriodeId")]
		[DataMember]
		public Guid PeriodeId
		{
			get;
			set;
		}
		#endregion proprietes

	}
}
