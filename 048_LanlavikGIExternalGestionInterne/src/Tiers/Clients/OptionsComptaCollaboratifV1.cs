using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	/// <summary>
	/// Wire letter order differs from LiensComptaCollaboratifV1: here "B" is
	/// QualificationReleveBancaire, there it is ConsultationTableauxBord.
	/// </summary>
	[DataContract]
	public class OptionsComptaCollaboratifV1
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
		public bool DeclarationsTVA
		{
			get;
			set;
		}

		[DataMember(Name="F")]
		public bool ReglementsFournisseurAuto
		{
			get;
			set;
		}

		[DataMember(Name="G")]
		public bool ImportsParametrables
		{
			get;
			set;
		}

		[DataMember(Name="H")]
		public bool Analytique
		{
			get;
			set;
		}

		public OptionsComptaCollaboratifV1()
		{
		}
	}
}
