/*
 * Lists denomination types for a lookup, limited to the set held by its parameter entity when that
 * set is non-empty, and every enum value otherwise.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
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
	public class TypeDenominationLookupModule : EnumLookupModule<TypeDenominationLookupModule, TypeDenomination, TypeDenominationParams>
	{
		protected override IEnumerable<TypeDenomination> LoadValues()
		{
			var values = new List<TypeDenomination>();

			// Null and empty lists both mean no restriction; a list of two values offers just
			// those two, in list order.
			if (Params.Entity.TypeDenomination != null && Params.Entity.TypeDenomination.Count > 0)
			{
				values.AddRange(Params.Entity.TypeDenomination);
			}
			else
			{
				// In the fallback, values follow the order of the enum's underlying values as
				// Enum.GetValues returns them.
				foreach (TypeDenomination value in Enum.GetValues(typeof(TypeDenomination)))
				{
					values.Add(value);
				}
			}
			return values;
		}

		protected override string ViewToText(EnumView<TypeDenomination> view)
		{
			return base.ViewToText(view);
		}

		public override object KeyOfEntity
		{
			get
			{
				return base.KeyOfEntity;
			}
		}
	}
}
