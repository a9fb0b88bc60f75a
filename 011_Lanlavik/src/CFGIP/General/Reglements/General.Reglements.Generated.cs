using System;
using System.CodeDom.Compiler;
using System.Data.Common;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Reglements
{
	/// <summary>
	/// Type de règlement
	/// </summary>
	[EnumDescription("ReferenceResources.CFGIP.TypeReglement")]
	public enum TypeReglement
	{
		/// <summary>
		/// N0   1 Aucun (Is de la n0 en commun avec le champ REG_TYPEREGLEMENT du type
		///	 bulletin ANV de la SCA)
		/// </summary>
		[EnumValueDescription("Aucun", 0)]
		Aucun = 0,

		/// <summary>
		/// N02   2 Autres (Is 2 de la n0 en commun avec le champ REG_TYPEREGLEMENT du type
		///	 bulletin ANV de la SCA)
		/// </summary>
		[EnumValueDescription("Autres", 1)]
		Autres = 1,

		/// <summary>
		/// N04   3 Billet a ordre (Is 6 de la n0 en commun avec le champ REG_TYPEREGLEMENT
		///	 du type bulletin ANV de la SCA)
		/// </summary>
		[EnumValueDescription("BilletAOrdre", 2)]
		BilletAOrdre = 2,

		/// <summary>
		/// N05   4 Carte bancaire (Is de la n0 en commun avec le champ REG_TYPEREGLEMENT
		///	 du type bulletin ANV de la SCA)
		/// </summary>
		[EnumValueDescription("CarteBancaire", 3)]
		CarteBancaire = 3,

		/// <summary>
		/// N06   5 Cheque (Is 3 de la n0 en commun avec le champ REG_TYPEREGLEMENT du type
		///	 bulletin ANV de la SCA)
		/// </summary>
		[EnumValueDescription("Cheque", 4)]
		Cheque = 4,

		/// <summary>
		/// N07   6 Especes (Is de la n0 en commun avec le champ REG_TYPEREGLEMENT du type
		///	 bulletin ANV de la SCA)
		/// </summary>
		[EnumValueDescription("Especes", 5)]
		Especes = 5,

		/// <summary>
		/// N08   7 Prelevement (Is 5 de la n0 en commun avec le champ REG_TYPEREGLEMENT du
		///	 type bulletin ANV de la SCA)
		/// </summary>
		[EnumValueDescription("Prelevement", 6)]
		Prelevement = 6,

		/// <summary>
		/// N09   8 Traite (Is 4 de la n0 en commun avec le champ REG_TYPEREGLEMENT du type
		///	 bulletin ANV de la SCA)
		/// </summary>
		[EnumValueDescription("Traite", 7)]
		Traite = 7,

		/// <summary>
		/// N010   9 Virement ( de la n0 en commun avec le champ REG_TYPEREGLEMENT du type
		///	 bulletin ANV de la SCA)
		/// </summary>
		[EnumValueDescription("Virement", 8)]
		Virement = 8,

		/// <summary>
		/// Virement SEPA
		/// </summary>
		[EnumValueDescription("VirementSepa", 9)]
		VirementSepa = 9,
	}


}
