using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	[DataContract]
	public class ImmatriculationClientV1
	{
		[DataMember(Name="A")]
		public string Siret
		{
			get;
			set;
		}

		[DataMember(Name="B")]
		public string NrTva
		{
			get;
			set;
		}

		/// <summary>
		/// Wire names skip "C" and "J"; keep them unused so older payloads cannot be misread.
		/// </summary>
		[DataMember(Name="D")]
		public string CodeAPE2
		{
			get;
			set;
		}

		[DataMember(Name="E")]
		public string Activite
		{
			get;
			set;
		}

		[DataMember(Name="F")]
		public string RCSLieu
		{
			get;
			set;
		}

		[DataMember(Name="G")]
		public DateTime? RCSDate
		{
			get;
			set;
		}

		[DataMember(Name="H")]
		public string RMLieu
		{
			get;
			set;
		}

		[DataMember(Name="I")]
		public DateTime? RMDate
		{
			get;
			set;
		}

		[DataMember(Name="K")]
		public string NumeroDossier
		{
			get;
			set;
		}

		[DataMember(Name="L")]
		public string Cle
		{
			get;
			set;
		}

		[DataMember(Name="M")]
		public string CDI
		{
			get;
			set;
		}

		[DataMember(Name="N")]
		public string CodeService
		{
			get;
			set;
		}

		/// <summary>
		/// Wire name "O" must stay reserved for this member; it is still sent alongside
		/// CodeActivite ("AA") so both old and new readers find a value.
		/// </summary>
		[DataMember(Name="O")]
		[Obsolete("Remplacé par CodeActivite, conservé pour compatibilité synchro ascendante")]
		public Guid? IdActivite
		{
			get;
			set;
		}

		[DataMember(Name="P")]
		public string CodeCPF
		{
			get;
			set;
		}

		[DataMember(Name="Q")]
		public string CodeNAFU
		{
			get;
			set;
		}

		[DataMember(Name="R")]
		public string LibelleNAFU
		{
			get;
			set;
		}

		[DataMember(Name="S")]
		public string RCSNumero
		{
			get;
			set;
		}

		[DataMember(Name="T")]
		public string RMNumero
		{
			get;
			set;
		}

		[DataMember(Name="U")]
		public string NumeroFiscal
		{
			get;
			set;
		}

		[DataMember(Name="V")]
		public string RegimeFiscalTVA
		{
			get;
			set;
		}

		[DataMember(Name="W")]
		public string SIE
		{
			get;
			set;
		}

		[DataMember(Name="X")]
		public Guid? EtablissementId
		{
			get;
			set;
		}

		[DataMember(Name="Y")]
		public string Siren
		{
			get;
			set;
		}

		[DataMember(Name="Z")]
		public string NIC
		{
			get;
			set;
		}

		/// <summary>
		/// Superseding string for IdActivite; a peer may fill only one of the two, so readers
		/// should accept either.
		/// </summary>
		[DataMember(Name="AA")]
		public string CodeActivite
		{
			get;
			set;
		}

		public ImmatriculationClientV1()
		{
		}
	}
}
