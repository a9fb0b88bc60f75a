using Lanlavik.GI.External.GestionInterne.Parametres.Droits;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	[DataContract]
	public class OutilsCollaboratifsClientV1
	{
		[DataMember(Name="A")]
		public int TypeComptabiliteClient
		{
			get;
			set;
		}

		/// <summary>
		/// The only nullable tool type; the other Type* members arrive as 0 when absent.
		/// </summary>
		[DataMember(Name="B")]
		public int? TypeFacturationClient
		{
			get;
			set;
		}

		[DataMember(Name="C")]
		public int TypeGedClient
		{
			get;
			set;
		}

		[DataMember(Name="D")]
		public int TypePayeClient
		{
			get;
			set;
		}

		/// <summary>
		/// EmitDefaultValue=false leaves the member out when null, so receivers must treat a
		/// missing list as null, not as an empty list.
		/// </summary>
		[DataMember(Name="E", EmitDefaultValue=false)]
		public List<UtilisateursOutilsCollaboratifsV1> AssociesContactsOutilsCollaboratifs
		{
			get;
			set;
		}

		[DataMember(Name="F", EmitDefaultValue=false)]
		public List<UtilisateursOutilsCollaboratifsV1> CollaborateursOutilsCollaboratifs
		{
			get;
			set;
		}

		[DataMember(Name="G", EmitDefaultValue=false)]
		public OptionsComptaCollaboratifV1 OptionsComptaCollaboratifWindows
		{
			get;
			set;
		}

		[DataMember(Name="H", EmitDefaultValue=false)]
		public OptionsComptaCollaboratifV1 OptionsComptaCollaboratifMobile
		{
			get;
			set;
		}

		/// <summary>
		/// EmitDefaultValue=false on a bool skips false entirely; the receiver still gets false
		/// because that is the default, but the element never appears on the wire.
		/// </summary>
		[DataMember(Name="I", EmitDefaultValue=false)]
		public bool OptionsTortaliaAutonomeRelevesBancaires
		{
			get;
			set;
		}

		[DataMember(Name="J", EmitDefaultValue=false)]
		public OptionsTortaliaAuxiliaireV1 OptionsTortaliaAuxiliaire
		{
			get;
			set;
		}

		/// <summary>
		/// "K" is emitted even when 0, unlike the optional members above.
		/// </summary>
		[DataMember(Name="K")]
		public int TypeNotesDeFraisClient
		{
			get;
			set;
		}

		public OutilsCollaboratifsClientV1()
		{
		}
	}
}
