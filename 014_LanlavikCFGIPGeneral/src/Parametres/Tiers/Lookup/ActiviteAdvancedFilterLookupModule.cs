/*
 * Connects a lookup over Activite entities, keyed by an EntityKey, to the Parametres Tiers
 * business data provider. LoadEntities fetches the whole list through LireListeActivite and
 * returns it unsorted. KeyToEntity does not search that list: it resolves the selected key with a
 * separate LireActivite call. EntityToKey and KeyToEntity form the round trip between an entity
 * and its key, which is built from the entity's Id and read back as a Guid under "Id". ViewToText
 * supplies the Code shown for each row.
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
	public partial class ActiviteAdvancedFilterLookupModule : UICustomLookupModule<ActiviteAdvancedFilterLookupModule, global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite, EntityViewBase<global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite>, EntityKey, Lanlavik.Windows.Lookups.LookupParamsEmpty>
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

		protected override global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite? KeyToEntity(Lanlavik.Data.EntityKey key)
		{
			// refCodePartialMethodHookAttribut#10 - Customize KeyToEntity#1
			if (key != null)
			{
                // Get entity
                var result = InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider.DefaultDescription).LireActivite(new global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite { Id = (Guid)key["Id"] });
                // Both the result's own success flag and CheckBusinessResult must accept the read.
                // Any failure falls through to null rather than returning a partial value.
                if (result.IsSuccess && CheckBusinessResult(result))
                {
					// refCodePartialMethodHookAttribut#11 - Customize KeyToEntity#2
					return result.Value;
				}
			}
			// Reached for a null key, where no read is made at all, and for a rejected read.
			return null;
		}

		/// <summary>
		/// Nothing is kept between calls, so each call issues a new LireListeActivite request.
		/// </summary>
		protected override IEnumerable<global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite>? LoadEntities()
		{
			// refCodePartialMethodHookAttribut#12 - Customize LoadEntities#1
			var result = InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.ParametresTiersBusinessDataProvider.DefaultDescription).LireListeActivite();

			// refCodePartialMethodHookAttribut#13 - Customize LoadEntities#2
			if (CheckBusinessResult(result))
			{
				// refCodePartialMethodHookAttribut#14 - Customize LoadEntities#3
				return result.Value;
			}

			// refCodePartialMethodHookAttribut#15 - Customize LoadEntities#5
			return null;
		}

		protected override string ViewToText(EntityViewBase<global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite> view)
		{
			// Rows display the activity code, so this text is what tells two activities apart in
			// the lookup.
			return view.Entity.Code!;
		}

		protected override EntityKey EntityToKey(global::Lanlavik.CFGIP.General.Parametres.Tiers.Activite entity)
		{
			// The key is built from Id alone, so two entities with the same Id map to the same
			// key.
			return ActiviteRules.CreerEntityKeyActivite(entity.Id);
		}

		#endregion
		#endregion
	}
}
