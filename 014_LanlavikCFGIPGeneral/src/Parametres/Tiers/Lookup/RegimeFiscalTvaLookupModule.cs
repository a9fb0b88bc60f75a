/*
 * Looks up VAT tax regimes keyed by their code string, reading single entries and the full list
 * from the tiers parameter provider and showing each as its code and label.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Data.Query;
using Lanlavik.Exceptions;
using Lanlavik.Security;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;


namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	public class RegimeFiscalTvaLookupModule : UICustomLookupModule<RegimeFiscalTvaLookupModule, RegimeFiscalTVA, String>
 	{
		#region Méthodes de conversion
		protected override RegimeFiscalTVA KeyToEntity(String key)
		{
			// Fetches by building a probe entity that holds only the code; if the business check
			// fails, the key resolves to null instead of an entity.
			var result = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireRegimeFiscalTVA(new RegimeFiscalTVA
			{
				Code = key
			});
			
			if(CheckBusinessResult(result))
				return result.Value;
			
			return null;
		}
		#endregion

		#region Méthodes de présentation
		protected override string ViewToText(EntityViewBase<RegimeFiscalTVA> view)
		{
			// For example, code "X1" with label "Mensuel" displays as "X1 - Mensuel".
			return string.Format("{0} - {1}", view.Entity.Code, view.Entity.Libelle);
		}
		#endregion

		#region Méthodes de chargement
		protected override IEnumerable<RegimeFiscalTVA> LoadEntities()
		{
			var result = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireListeRegimeFiscalTVA();

			// The list comes back in provider order, unsorted, and is null when the check fails.
			if(CheckBusinessResult(result))
				return result.Value;

			return null;
		}
		#endregion
	}
}
