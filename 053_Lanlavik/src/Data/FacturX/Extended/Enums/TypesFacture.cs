using System;

namespace Lanlavik.Data.FacturX.Extended.Enums
{
	/// <summary>
	/// Type de facture
	/// </summary>
	public enum TypesFacture
	{
		/// <summary>
		/// Facture commerciale
		/// </summary>
		FactureCommerciale,

		/// <summary>
		/// Avoir
		/// </summary>
		Avoir,

		/// <summary>
		/// Facture rectificative
		/// </summary>
		FactureRectificative,

		/// <summary>
		/// Facture autofacturation
		/// </summary>
		FactureAutofacturation,

		/// <summary>
		/// Avoir autofacturation
		/// </summary>
		AvoirAutofacturation,

		/// <summary>
		/// Facture acompte
		/// </summary>
		FactureAcompte,

		/// <summary>
		/// Information facture
		/// </summary>
		InformationFacture,

		/// <summary>
		/// Avoir acompte
		/// </summary>
		AvoirAcompte
	}
}
