using System;
using System.CodeDom.Compiler;
using System.Data.Common;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Database values are the short codes "PS" and "DE", not the member names or ordinals.
	/// Renaming a member or its description key is safe, but changing a code breaks rows already
	/// stored. The description key "PrelSuivant" also differs from the member name
	/// PrelevementSuivant.
	/// </summary>
	[EnumDescription("CFGIP.General.Tiers.AmendementEtat")]
	public enum AmendementEtat
	{
		/// <summary>
		/// PrelSuivant
		/// </summary>
		[EnumValueDescription("PrelSuivant", "PS")]
		PrelevementSuivant = 0,

		/// <summary>
		/// DejaEnvoye
		/// </summary>
		[EnumValueDescription("DejaEnvoye", "DE")]
		DejaEnvoye = 1,
	}

	/// <summary>
	/// Amendments are stored by the codes "CHGTBANQ", "CHGTCOMPTE" and "CHGTICS". Keep these stable
	/// and unique when adding a kind, since lookups map stored text back to the member.
	/// </summary>
	[EnumDescription("CFGIP.General.Tiers.AmendementType")]
	public enum AmendementType
	{
		/// <summary>
		/// ChgtBanque
		/// </summary>
		[EnumValueDescription("ChgtBanque", "CHGTBANQ")]
		ChangementBanque = 0,

		/// <summary>
		/// ChgtCompte
		/// </summary>
		[EnumValueDescription("ChgtCompte", "CHGTCOMPTE")]
		ChangementCompte = 1,

		/// <summary>
		/// ChgtICS
		/// </summary>
		[EnumValueDescription("ChgtIcs", "CHGTICS")]
		ChangementIcs = 2,
	}

	/// <summary>
	/// Norme de message SEPA
	/// </summary>
	[EnumDescription("CFGIP.Common.Parametres.Tiers.NormeSEPA")]
	public enum NormeSEPA
	{
		/// <summary>
		/// Norme SEPA Pain 001 001 02 (prélèvements et virements)
		/// </summary>
		[EnumValueDescription("Pain_001_001_02", 2)]
		Pain_001_001_02 = 0,

		/// <summary>
		/// Norme SEPA Pain 001 001 03 (virements)
		/// </summary>
		[EnumValueDescription("Pain_001_001_03", 3)]
		Pain_001_001_03 = 1,

		/// <summary>
		/// Aucune norme SEPA
		/// </summary>
		Sans = 2
	}

	/// <summary>
	/// Type du fichier logo du tiers
	/// </summary>
	[EnumDescription("CFGIP.General.Tiers.TypeLogoTiers")]
	public enum TypeLogoTiers
	{
		/// <summary>
		/// Aucun
		/// </summary>
		[EnumValueDescription("Aucun")]
		None = 0,

		/// <summary>
		/// Logo
		/// </summary>
		[EnumValueDescription("Logo")]
		Logo = 1,

		/// <summary>
		/// Visuel entreprise
		/// </summary>
		[EnumValueDescription("VisuelEntreprise")]
		VisuelEntreprise = 2,

		/// <summary>
		/// Filigrane
		/// </summary>
		[EnumValueDescription("Filigrane")]
		Filigrane = 3,

		/// <summary>
		/// Image 1
		/// </summary>
		[EnumValueDescription("Image1")]
		Image1 = 4,

		/// <summary>
		/// Image 2
		/// </summary>
		[EnumValueDescription("Image2")]
		Image2 = 5,

		/// <summary>
		/// Image 3
		/// </summary>
		[EnumValueDescription("Image3")]
		Image3 = 6,
	}


}
