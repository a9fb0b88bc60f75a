using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	[DataContract]
	public class IdentificationClientV1
	{
		/// <summary>
		/// Members use one- and two-letter wire names to keep messages short; the Name value, not
		/// the property name, is the contract, so renaming a property is safe but changing a Name
		/// breaks peers.
		/// </summary>
		[DataMember(Name="A")]
		public string Code
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable: null means no value was sent, which stays distinct from Guid.Empty.
		/// </summary>
		[DataMember(Name="B")]
		public Guid? ClientPrincipal
		{
			get;
			set;
		}

		/// <summary>
		/// Not nullable: when missing from the payload it deserializes as Guid.Empty.
		/// </summary>
		[DataMember(Name="C")]
		public Guid Collaborateur
		{
			get;
			set;
		}

		[DataMember(Name="D")]
		public string Nom
		{
			get;
			set;
		}

		[DataMember(Name="E")]
		public string Prenom
		{
			get;
			set;
		}

		[DataMember(Name="F")]
		public Guid? Societe
		{
			get;
			set;
		}

		[DataMember(Name="G")]
		public bool VisibleDansListe
		{
			get;
			set;
		}

		[DataMember(Name="H")]
		public string Titre
		{
			get;
			set;
		}

		[DataMember(Name="I")]
		public string CodeFamille
		{
			get;
			set;
		}

		/// <summary>
		/// Plain int: an absent value arrives as 0, which cannot be told apart from a real 0.
		/// </summary>
		[DataMember(Name="J")]
		public int Qualification
		{
			get;
			set;
		}

		/// <summary>
		/// Wire names skip "K"; do not reuse a skipped letter for a new member, or older peers will
		/// read it as whatever once held that name.
		/// </summary>
		[DataMember(Name="L")]
		public string FormeJuridique
		{
			get;
			set;
		}

		[DataMember(Name="M")]
		public string NomCommercial
		{
			get;
			set;
		}

		[DataMember(Name="N")]
		public int TypeDenomination
		{
			get;
			set;
		}

		[DataMember(Name="O")]
		public string Denomination
		{
			get;
			set;
		}

		[DataMember(Name="P")]
		public string CodeCollaborateur
		{
			get;
			set;
		}

		public IdentificationClientV1()
		{
		}
	}
}
