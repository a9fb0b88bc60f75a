/*
 * Loads, edits and saves the roles of one application through IParametresDroitsService. The
 * constructor hooks handlers onto the shared RoleView<T> properties and onto the manager's load,
 * save and after-save events. OnInitialized runs the abstract Initialiser before the default load.
 * A save sends added, modified and deleted roles in one service call, then clears the role cache
 * for ApplicationId on success. After saving, the list is refreshed.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits.SaisieRolesCfgip;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
	public abstract partial class SaisieRolesCfgipModule<T, TV> : UIListModule<Role, RoleView<Role>>
		where T : Role
		where TV : RoleView<T>
	{
		/// <summary>Initialise le module avant le chargement des rôles.</summary>
		public abstract void Initialiser();

		/// <summary>Renvoie ou définit l'application dont les rôles sont saisis.</summary>
		public Lanlavik.CFGIP.Common.Application ApplicationId
		{
			get;
			set;
		}

		public SaisieRolesCfgipModule()
		{
			RoleView<T>.RoleViewInstance.SetDefaultValues += RoleViewInstance_SetDefaultValues;
			RoleView<T>.CodeProperty.Changing += CodeProperty_Changing;
			// The load handler reads roles filtered by ApplicationId, so that value must be set
			// before loading.
			Manager.LoadExecuted += Manager_LoadExecuted;
			((UIModuleManager)Manager).SaveExecuted += Manager_SaveExecuted;
			((UIModuleManager)Manager).AfterSaveExecuted += Manager_AfterSaveExecuted;
			CurrentItemsProperty.PreviewDeleteItems += CurrentItemsProperty_PreviewDeleteItems;
		}

		public override void OnInitialized()
		{
			base.OnInitialized();
			Initialiser();
			// Initialiser runs first, so anything it sets is in place when the default load reads
			// roles.
			Manager.LoadExecutedDefault(this);
		}

		private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<RoleView<Role>> e)
		{
			VerificationLienRoleUtilisateur(e);
		}

		/// <summary>Empêche la suppression d'un rôle encore utilisé.</summary>
		protected virtual void VerificationLienRoleUtilisateur(PreviewDeleteItemsEventArgs<RoleView<Role>> e)
		{
			// Every row of DeleteItems is checked. Setting Handled to true blocks the
			// deletion when the service says the role is still in use.
			e.Handled = false;
			foreach (var item in e.DeleteItems)
			{
				if (RoleEstUtilise(item.Entity))
				{
					e.Handled = true;
					break;
				}
			}
		}

		private bool RoleEstUtilise(Role role)
		{
			// A role with a null or empty Code skips the service call and counts as unused. For
			// example, a new row whose code was never typed can be deleted without a check.
			if (role != null && !string.IsNullOrEmpty(role.Code))
			{
				Lanlavik.Data.BusinessResult resultat;
				ServiceProviderHelper<IParametresDroitsService>.Instance.VerifierUtilisationRole(role, out resultat);
				ThrowBusinessResult(resultat);
				// The role counts as used when the service result is not a success.
				return !resultat.IsSuccess;
			}
			return false;
		}

		private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
		{
			CurrentItems.Refresh();
		}

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			List<Guid> idsSupprimes = new List<Guid>();
			List<Role> rolesAjoutes, rolesModifies;
			Lanlavik.Data.BusinessResult resultat;
			// Deleted roles are sent by Id only, while added and modified roles are sent as whole
			// entities.
			foreach (Role role in DeletedEntities)
			{
				idsSupprimes.Add(role.Id);
			}
			rolesAjoutes = new List<Role>();
			foreach (Role role in AddedEntities)
			{
				rolesAjoutes.Add(role);
			}
			rolesModifies = new List<Role>();
			foreach (Role role in ModifiedEntities)
			{
				rolesModifies.Add(role);
			}
			ServiceProviderHelper<IParametresDroitsService>.Instance.EnregistrerListeRoles(rolesAjoutes, rolesModifies, idsSupprimes, out resultat);
			if (resultat.IsSuccess)
			{
				// The role cache for ApplicationId is cleared only after a successful save. On
				// failure, e.Success is set to false instead.
				InstanceFor<DroitsDataProvider>(DroitsDataProvider.DefaultDescription).InvalideCacheRole(ApplicationId);
				return;
			}
			ThrowBusinessResult(resultat);
			e.Success = false;
		}

		private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
		{
			Lanlavik.Data.BusinessResult resultat;
			List<Role> roles = ServiceProviderHelper<IParametresDroitsService>.Instance.LireListeRoles(ApplicationId, out resultat);
			ThrowBusinessResult(resultat);
			if (!resultat.IsSuccess)
			{
				e.Success = false;
				return;
			}
			CurrentEntities.LoadFrom(roles);
			// Each load adds an ascending sort on the Code property.
			CurrentItems.SortDescriptions.Add(new SortDescription(RoleView<T>.CodeProperty.Name, ListSortDirection.Ascending));
		}

		private void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<T, RoleView<T>, string> e)
		{
			foreach (RoleView<Role> ligne in CurrentItems)
			{
				// The check uses an exact, case-sensitive match against every row in the list. For
				// example, if one row has "ADMIN" and "ADMIN" is proposed, the first match adds
				// CodeRoleDejaUtilise with "ADMIN" as the message argument, and the loop stops.
				if (string.Equals(ligne.Code, e.ProposedValue))
				{
					e.BusinessResult.AddError<string>(
						() => e.EntityView.Code,
						BusinessErrorKindsCFGIP.CodeRoleDejaUtilise,
						Lanlavik.ApplicationResources.Instance.GetString("CFGIP.Common.Parametres.Droits.SaisieRoles.CodeRoleDejaUtilise"),
						new object[] { e.ProposedValue });
					return;
				}
			}
		}

		private void RoleViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<T, RoleView<T>> e)
		{
			// Each new role gets a fresh Guid and the module's current ApplicationId.
			e.NewEntity.Id = Guid.NewGuid();
			e.NewEntity.ApplicationId = ApplicationId;
		}
	}
}
