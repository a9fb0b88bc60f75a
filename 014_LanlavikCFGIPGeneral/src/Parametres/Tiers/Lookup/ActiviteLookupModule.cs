/*
 * Lookup over Activite entities keyed directly by their Guid Id and backed by the Parametres Tiers
 * business data provider. KeyToEntity reads one activity per requested Guid through LireActivite.
 * LoadEntities reads the whole list through LireListeActivite and sorts it in place with
 * TriActiviteParCode before returning it. ViewToText shows each row by its Code. No result is kept
 * between calls, so every lookup or reload goes back to the provider.
 */
#pragma warning disable

#region Usings
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.CodeDom.Compiler;

using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Rights;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.ComponentModel.Internal;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Rules.Parametres.Tiers;
#endregion

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	/// <summary>
	/// Module camebox dynamique sur l'activité
	/// </summary>
	public partial class ActiviteLookupModule : UICustomLookupModule<ActiviteLookupModule, global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite, System.Guid>
	{
		// refCodePartialMethodHookAttribut#0 - Customize class
		#region Constantes
		#endregion

		#region Variables
		#endregion

		#region Champs
		#endregion

		#region Constructeur
		#endregion

		#region Propriétés
		#endregion

		#region Méthodes Publiques ( Public Methods )
		#endregion

		#region Méthodes Privées ( Private Methods )
		#endregion

		#region Méthodes Protégées ( Protected Methods )
		#region UICustomLookupModule

		protected override global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite? KeyToEntity(Guid key)
		{
			// Get entity
			var result = InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider.DefaultDescription).LireActivite(new global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite { Id = key });
			// refCodePartialMethodHookAttribut#14 - Customize KeyToEntity#2
			if (CheckBusinessResult(result))
			{
				// refCodePartialMethodHookAttribut#15 - Customize KeyToEntity#3
				return result.Value;
			}
			// Only a result rejected by CheckBusinessResult lands here. A Guid key is a value
			// type, so there is no null case to guard as in the EntityKey variant.
			return null;
		}

		/// <summary>
		/// Sort reorders the list held in result.Value, so the caller receives that same list
		/// object, already ordered by code.
		/// </summary>
		protected override IEnumerable<global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite>? LoadEntities()
		{
			// refCodePartialMethodHookAttribut#16 - Customize LoadEntities#1
			var result = InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider.DefaultDescription).LireListeActivite();

			// refCodePartialMethodHookAttribut#17 - Customize LoadEntities#2
			if (CheckBusinessResult(result))
			{
				// refCodePartialMethodHookAttribut#18 - Customize LoadEntities#3
				result.Value.Sort(new TriActiviteParCode());// Trie sur le code

				// Renvoi la liste des activités
				return result.Value;
			}

			// refCodePartialMethodHookAttribut#19 - Customize LoadEntities#5
			return null;
		}

		protected override string? ViewToText(EntityViewBase<global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite> view)
		{
			// An activity without a code yields null here, which the nullable return type allows.
			return view.Entity.Code;
		}
		#endregion
		#endregion
	}
}
