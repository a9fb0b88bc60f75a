#region

using System;
using System.Collections.Generic;

using Lanlavik.Windows.Lookups;
using Lanlavik.CFGIP.Common;
using Lanlavik.Windows.Data;
using Void = System.Object;

#endregion

namespace Lanlavik.CFGIP.General.Lookup
{
	public class ApplicationLookupModule : EnumLookupModule<ApplicationLookupModule, Nullable<Common.Application>, ApplicationParams>
	{
		/// <summary>
		/// Lists only the applications whose flags are all contained in the available set. Without
		/// params, or with Aucune, the full enum list from the base class is used.
		/// </summary>
		protected  override IEnumerable<Common.Application?> LoadValues()
		{
			if (this.Params != null && Params.Entity.ApplicationsDisponibles != Common.Application.Aucune)
			{
				var listEnum = new List<Common.Application?>();
				foreach (Common.Application value in Enum.GetValues(typeof(Common.Application)))
				{
					if (value != Common.Application.Aucune && (value & Params.Entity.ApplicationsDisponibles) == value)
					{
						listEnum.Add(value);
					}
				}
				return listEnum;
			}
			else
			{
				return base.LoadValues();
			}
		}
	}
}
