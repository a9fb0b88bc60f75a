/*
 * Holds one associate's figures for one period, linked by PeriodeId. These cover share counts and
 * detention percentages under the NP, PP, NPetPP and Usuf headings, voting rights, tax-integration
 * perimeter data, and a code and label pair for CodeRegSoc. It carries no logic. Because the class
 * is a DataContract, only members marked DataMember are serialized, and here that is every
 * property.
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
	/// Entité : DPAssocieExo
	/// </summary>
	[MappingName(Name = "DPAssocieExo")]
	[Queryable(Value = true)]
	[DataContract()]
	public class DPAssocieExo
	{
		#region proprietes
		
		/// <summary>
		/// Id is the key and the only property without a MappingName. As a non-nullable Guid it is
		/// Guid.Empty until assigned.
		/// </summary>
		[Key]
		[DataMember]
		public Guid Id
		{
			get;
			set;
		}

		/// <summary>
		/// The share, vote and percentage fields are non-nullable Decimal, so an unset value reads
		/// as 0 and cannot be told apart from a real zero.
		/// </summary>
		[MappingName(Name = "NbPartNP")]
		[DataMember]
		public Decimal NbPartNP
		{
			get;
			set;
		}
		
		[MappingName(Name = "NbPartNPetPP")]
		[DataMember]
		public Decimal NbPartNPetPP
		{
			get;
			set;
		}
		
		[MappingName(Name = "NbPartPP")]
		[DataMember]
		public Decimal NbPartPP
		{
			get;
			set;
		}
		
		[MappingName(Name = "NbParts")]
		[DataMember]
		public Decimal NbParts
		{
			get;
			set;
		}
		
		[MappingName(Name = "NbPartUsuf")]
		[DataMember]
		public Decimal NbPartUsuf
		{
			get;
			set;
		}
		
		[MappingName(Name = "NbVoix")]
		[DataMember]
		public Decimal NbVoix
		{
			get;
			set;
		}
		
		[MappingName(Name = "PourcDetn")]
		[DataMember]
		public Decimal PourcDetn
		{
			get;
			set;
		}
		
		[MappingName(Name = "PourcDetnIndir")]
		[DataMember]
		public Decimal PourcDetnIndir
		{
			get;
			set;
		}
		
		/// <summary>
		/// The C# name PourDetnNP differs from its mapping name PourcDetnNP, and PourDetnNPetPP
		/// below does the same. C# code refers to the Pour... name while the MappingName carries
		/// the Pourc... one.
		/// </summary>
		[MappingName(Name = "PourcDetnNP")]
		[DataMember]
		public Decimal PourDetnNP
		{
			get;
			set;
		}
		
		[MappingName(Name = "PourcDetnNPetPP")]
		[DataMember]
		public Decimal PourDetnNPetPP
		{
			get;
			set;
		}
		
		[MappingName(Name = "PourcDetnPP")]
		[DataMember]
		public Decimal PourcDetnPP
		{
			get;
			set;
		}
		
		[MappingName(Name = "PourcDetnUsuf")]
		[DataMember]
		public Decimal PourcDetnUsuf
		{
			get;
			set;
		}
		
		[MappingName(Name = "IntegratFiscCodePerim")]
		[DataMember]
		public String IntegratFiscCodePerim
		{
			get;
			set;
		}
		
		[MappingName(Name = "IntegratFiscDtEntree")]
		[DataMember]
		public DateTime? IntegratFiscDtEntree
		{
			get;
			set;
		}
		
		[MappingName(Name = "IntegratFiscDtSortie")]
		[DataMember]
		public DateTime? IntegratFiscDtSortie
		{
			get;
			set;
		}
		
		[MappingName(Name = "IntegratFisclibPerim")]
		[DataMember]
		public String IntegratFisclibPerim
		{
			get;
			set;
		}
		
		/// <summary>
		/// Unlike the percentages above, the three IntegratFisc percentages are Decimal?, so null
		/// marks a missing value rather than 0.
		/// </summary>
		[MappingName(Name = "IntegratFiscPourcDetnDir")]
		[DataMember]
		public Decimal? IntegratFiscPourcDetnDir
		{
			get;
			set;
		}
		
		[MappingName(Name = "IntegratFiscPourcDetnGrpe")]
		[DataMember]
		public Decimal? IntegratFiscPourcDetnGrpe
		{
			get;
			set;
		}
		
		[MappingName(Name = "IntegratFiscPourcDetnIndir")]
		[DataMember]
		public Decimal? IntegratFiscPourcDetnIndir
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

        [MappingName(Name = "CodeRegSoc")]
        [DataMember]
        public String CodeRegSoc
        {
            get;
            set;
        }

        [MappingName(Name = "LibRegSoc")]
        [DataMember]
        public String LibRegSoc
        {
            get;
            set;
        }
		#endregion proprietes
	}
}
