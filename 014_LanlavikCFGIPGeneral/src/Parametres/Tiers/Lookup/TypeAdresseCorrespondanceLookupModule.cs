/*
 * Lists address-correspondence types for a lookup, limited to the set in its parameter entity when
 * that set is non-empty, and every enum value otherwise.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	public class TypeAdresseCorrespondanceLookupModule : EnumLookupModule<TypeAdresseCorrespondanceLookupModule, TypeAdresseCorrespondance, TypeAdresseCorrespondanceParams>
	{
		protected override IEnumerable<TypeAdresseCorrespondance> LoadValues()
		{
			var values = new List<TypeAdresseCorrespondance>();

			// An empty list falls back to all values just as null does, so a caller cannot narrow
			// the choice to nothing.
			if (Params.Entity.TypeAdresseCorrespondance != null && Params.Entity.TypeAdresseCorrespondance.Count > 0)
			{
				values.AddRange(Params.Entity.TypeAdresseCorrespondance);
			}
			else
			{
				// Enum.GetValues returns the members in order of their underlying values.
				foreach (TypeAdresseCorrespondance value in Enum.GetValues(typeof(TypeAdresseCorrespondance)))
				{
					values.Add(value);
				}
			}

			return values;
		}

		protected override string ViewToText(EnumView<TypeAdresseCorrespondance> view)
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
