using System;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Progiciel;
using static Lanlavik.CFGIP.General.Parametres.Tiers.Lookup.ConstantesNAFU;
using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
	/// <summary>
	/// Interface pour le ControlDataContext de FiscalTVAControl
	/// </summary>
	public interface IFiscalTVAControlDataContext
	{
		/// <summary>
		/// retourne le type right du fiscalité et tva control
		/// </summary>
		RightType FiscalRightType { get; }

		/// <summary>
		/// Information declaration d'assujetissement a la TVA
		/// </summary>
		Nullable<InformationAssujetissement> InformationAssujetissementId { get; set; }

		/// <summary>
		/// Option assujetissement
		/// </summary>
		Nullable<TypeChoixOption> OptionAssujetissementId { get; set; }

		/// <summary>
		/// Date debut assujetissement
		/// </summary>
		Nullable<DateTime> AssujetissementDateDebut { get; set; }

		/// <summary>
		/// Regime declaration TVA
		/// </summary>
		Nullable<RegimeDeclarationTVA> RegimeDeclarationTVAId { get; set; }

		/// <summary>
		/// Option regime de declaration TVA
		/// </summary>
		Nullable<TypeChoixOption> OptionRegimeDeclarationTVA { get; set; }

		/// <summary>
		/// Date debut regime declaration TVA
		/// </summary>
		Nullable<DateTime> RegimeDeclarationTVADateDebut { get; set; }

		/// <summary>
		/// retourne le type right du regime et periodicite tva control
		/// </summary>
		RightType NonAssujetiRightType { get; }

		/// <summary>
		/// Exigibilite declaration TVA 
		/// </summary>
		Nullable<TypeExigibiliteTVA> ExigibiliteTVAId { get; set; }

		/// <summary>
		/// Option exigibilite
		/// </summary>
		Nullable<TypeChoixOption> OptionExigibiliteId { get; set; }

		/// <summary>
		/// Date debut exigibilite
		/// </summary>
		Nullable<DateTime> ExigibiliteDateDebut { get; set; }

		/// <summary>
		/// Periodicite declaration TVA
		/// </summary>
		Nullable<PeriodiciteTVA> PeriodiciteTVAId { get; set; }

		/// <summary>
		/// Option periodicite
		/// </summary>
		Nullable<TypeChoixOption> OptionPeriodiciteId { get; set; }

		/// <summary>
		/// Date debut periodicite
		/// </summary>
		Nullable<DateTime> PeriodiciteDateDebut { get; set; }
				
		/// <summary>
		/// Realisation declaration TVA
		/// </summary>
		Nullable<RealisationDeclarationTVA> RealisationDeclarationTVAId { get; set; }

		/// <summary>
		/// Jour limite de depot
		/// </summary>
		string JourLimiteDepot { get; set; }
    }
}
