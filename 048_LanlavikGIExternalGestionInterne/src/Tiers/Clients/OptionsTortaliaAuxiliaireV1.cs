using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	/// <summary>
	/// Shares letters A to E with OptionsComptaCollaboratifV1, except that "E" here is
	/// ImportsParametrables, not DeclarationsTVA.
	/// </summary>
	[DataContract]
	public class OptionsTortaliaAuxiliaireV1
	{
		[DataMember(Name="A")]
		public bool ZCaisse
		{
			get;
			set;
		}

		[DataMember(Name="B")]
		public bool QualificationReleveBancaire
		{
			get;
			set;
		}

		[DataMember(Name="C")]
		public bool ConsultationTableauBord
		{
			get;
			set;
		}

		[DataMember(Name="D")]
		public bool GestionAchatVentesTresorerie
		{
			get;
			set;
		}

		[DataMember(Name="E")]
		public bool ImportsParametrables
		{
			get;
			set;
		}

		public OptionsTortaliaAuxiliaireV1()
		{
		}
	}
}
