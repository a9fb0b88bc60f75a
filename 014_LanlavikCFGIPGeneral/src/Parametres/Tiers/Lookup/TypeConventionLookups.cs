/*
 * Looks up convention types keyed by code, filtered by an optional partner type, EDI format and
 * partner id from its parameters. Lists come from a query provider and single entries from the
 * tiers parameter provider, and each entry shows as its code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTypeConvention;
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
	/// <summary>
	/// Each property is nullable, and one left null is copied into the query as null.
	/// </summary>
	public class TypeConventionParams
	{
		public TypePartenaire? TypePartenaire { get; set; }
		public FormatEDI? FormatEDI { get; set; }
		public Guid? PartenaireId { get; set; }
	}

	public class TypeConventionLookupModule : UICustomLookupModule<TypeConventionLookupModule, TypeConvention, TypeConventionView, string, TypeConventionParams>
	{
		protected override TypeConvention KeyToEntity(string key)
		{
			var result = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(key);
			// A failed check makes the key resolve to null.
			if (CheckBusinessResult(result))
			{
				return result.Value;
			}

			return null;
		}

		protected override IEnumerable<TypeConvention> LoadEntities()
		{
			QueryTypeConvention q = null;

			// Without a parameter entity the query stays null and is passed to GetEntities as
			// null.
			if(Params.Entity != null)
			{
				q = new QueryTypeConvention()
				{
					PartenaireId = Params.Entity.PartenaireId,
					FormatEDI = Params.Entity.FormatEDI,
					TypePartenaire = Params.Entity.TypePartenaire,
				};
			}

			var result = InstanceFor<TypeConventionQueryDataProvider>(TypeConventionQueryDataProvider.Description).GetEntities(q);
			CheckBusinessResult(result);

			return result.Value;
		}

		protected override string ViewToText(TypeConventionView view)
		{
			return view.Entity.Code;
		}
	}
}
