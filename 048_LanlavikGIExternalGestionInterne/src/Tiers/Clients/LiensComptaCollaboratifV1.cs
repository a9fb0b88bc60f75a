using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	/// <summary>
	/// Same eight flags as OptionsComptaCollaboratifV1, but letters B to E map to different names;
	/// match by name, not by letter, when copying between them.
	/// </summary>
	[DataContract]
	public class LiensComptaCollaboratifV1
	{
		[DataMember(Name="A")]
		public bool ZCaisse
		{
			get;
			set;
		}

		[DataMember(Name="B")]
		public bool ConsultationTableauxBord
		{
			get;
			set;
		}

		[DataMember(Name="C")]
		public bool DeclarationTVA
		{
			get;
			set;
		}

		[DataMember(Name="D")]
		public bool GestionAchatVenteTresorerie
		{
			get;
			set;
		}

		[DataMember(Name="E")]
		public bool QualificationReleveBancaire
		{
			get;
			set;
		}

		[DataMember(Name="F")]
		public bool ReglementFournisseurAuto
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

		public LiensComptaCollaboratifV1()
		{
		}
	}
}
