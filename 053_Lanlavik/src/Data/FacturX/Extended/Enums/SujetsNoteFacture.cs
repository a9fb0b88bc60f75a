using System.Xml.Serialization;

namespace Lanlavik.Data.FacturX.Extended.Enums
{
	/// <summary>
	/// Sujets des notes décrites dans la facture
	/// </summary>
	public enum SujetsNoteFacture
	{
		/// <summary>
		/// Informations générales
		/// </summary>
		[EnumValueDescription("RemisePourPublicite", "AAI")]
		InformationGenerale,

		/// <summary>
		/// Remarques fournisseur
		/// </summary>
		[EnumValueDescription("RemisePourPublicite", "SUR")]
		RemarquesFournisseur,

		/// <summary>
		/// Information réglementaire
		/// </summary>
		[EnumValueDescription("RemisePourPublicite", "REG")]
		InformationReglementaire,

		/// <summary>
		/// Information légale
		/// </summary>
		[EnumValueDescription("RemisePourPublicite", "ABL")]
		InformationLegale,

		/// <summary>
		/// Information fiscale
		/// </summary>
		[EnumValueDescription("RemisePourPublicite", "TXD")]
		InformationFiscale,

		/// <summary>
		/// Information douanière
		/// </summary>
		[EnumValueDescription("RemisePourPublicite", "CUS")]
		InformationDouaniere
	}
}
