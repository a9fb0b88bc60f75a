/*
 * Backs the edit screen for a user record: the user's global role list, which applications the
 * user can open, password actions, and a tree of companies and their sites where each node lists
 * roles with check boxes. Each new view subscribes to shared descriptors of the node and role
 * views. Adding or deleting a global role updates the matching role in every node. Ticking a role
 * or a node rewrites the user's per-company or per-site override lists through
 * EstActifPropertyChanged. An override entry is removed when a node's active roles equal the
 * user's global roles, and otherwise created or patched.
 */
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.Collections.Generic;
using System.Linq;
using System;
using Lanlavik.CFGIP.General.Parametres;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Windows.Controls;
using Lanlavik.CFGIP.Common;
using System.Windows.Controls;
using Lanlavik.Rights;
using System.Windows;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip
{
	/// <summary>
	/// Represents a view of EntityView
	/// </summary>
	public class UtilisateurVisuelView : EntityViewBase<UtilisateurVisuel>
	{
		/// <summary>
		/// Descriptor for the command that opens the password dialog; it is the only command here
		/// given a CanExecute handler.
		/// </summary>
		public static readonly ViewCommandProperty<UtilisateurVisuelView> ModificationPasswordCommandProperty;
		/// <summary>
		/// Descriptor for the reset command; only an execute handler is supplied.
		/// </summary>
		public static readonly ViewCommandProperty<UtilisateurVisuelView> ReinitialisationPasswordCommandProperty;
		public static readonly ViewValueProperty<UtilisateurVisuelView, object> SelectedTreeViewItemProperty;
		/// <summary>
		/// Tick-all and untick-all commands take the tree control itself as their parameter rather
		/// than reading the view's own list.
		/// </summary>
		public static readonly DelegateCommand<ExtendedTreeView> CocherTousLesNoeudsCommand;
		public static readonly DelegateCommand<ExtendedTreeView> DecocherTousLesNoeudsCommand;
		public static readonly ViewValueProperty<UtilisateurVisuelView, int> OngletCourantProperty;
		/// <summary>
		/// Instance descriptor whose SetDefaultValues event is hooked at the end of the static
		/// constructor to seed new records.
		/// </summary>
		public static readonly EntityInstanceProperty<UtilisateurVisuel, UtilisateurVisuelView> UtilisateurVisuelViewInstance;
		public static readonly EntityReferenceProperty<UtilisateurVisuel, UtilisateurVisuelView, Utilisateur, UtilisateurView> UtilisateurProperty;
		public static readonly EntityValueProperty<UtilisateurVisuel, UtilisateurVisuelView, bool?> EstMotDePasseModifieProperty;
		public static readonly EntityValueProperty<UtilisateurVisuel, UtilisateurVisuelView, string> NouveauMotDePasseProperty;
		public static readonly EntityListProperty<UtilisateurVisuel, UtilisateurVisuelView, EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView> ListeEntreprisesRolesProperty;
		public static readonly EntityValueProperty<UtilisateurVisuel, UtilisateurVisuelView, bool?> EstGestionMotDePasseFortProperty;

		/// <summary>
		/// Every descriptor is created before the SetDefaultValues handler is attached, so the
		/// handler never sees an unset UtilisateurVisuelViewInstance.
		/// </summary>
		static UtilisateurVisuelView()
		{
			ModificationPasswordCommandProperty = new ViewCommandProperty<UtilisateurVisuelView>("ModificationPasswordCommand", new EventHandler<ViewCommandExecutedEventArgs<UtilisateurVisuelView>>(ModificationPasswordCommandProperty_Execute), new EventHandler<ViewCommandCanExecuteEventArgs<UtilisateurVisuelView>>(ModificationPasswordCommandProperty_CanExecute));
			ReinitialisationPasswordCommandProperty = new ViewCommandProperty<UtilisateurVisuelView>("ReinitialisationPasswordCommand", new EventHandler<ViewCommandExecutedEventArgs<UtilisateurVisuelView>>(ReinitialisationPasswordCommandProperty_Execute));
			SelectedTreeViewItemProperty = new ViewValueProperty<UtilisateurVisuelView, object>("SelectedTreeViewItem");
			CocherTousLesNoeudsCommand = new DelegateCommand<ExtendedTreeView>(new Action<ExtendedTreeView>(Cocher_Executed));
			DecocherTousLesNoeudsCommand = new DelegateCommand<ExtendedTreeView>(new Action<ExtendedTreeView>(Decocher_Executed));
			OngletCourantProperty = new ViewValueProperty<UtilisateurVisuelView, int>("OngletCourant");
			UtilisateurVisuelViewInstance = new EntityInstanceProperty<UtilisateurVisuel, UtilisateurVisuelView>();
			UtilisateurProperty = new EntityReferenceProperty<UtilisateurVisuel, UtilisateurVisuelView, Utilisateur, UtilisateurView>("Utilisateur");
			EstMotDePasseModifieProperty = new EntityValueProperty<UtilisateurVisuel, UtilisateurVisuelView, bool?>("EstMotDePasseModifie");
			NouveauMotDePasseProperty = new EntityValueProperty<UtilisateurVisuel, UtilisateurVisuelView, string>("NouveauMotDePasse");
			ListeEntreprisesRolesProperty = new EntityListProperty<UtilisateurVisuel, UtilisateurVisuelView, EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView>("ListeEntreprisesRoles");
			EstGestionMotDePasseFortProperty = new EntityValueProperty<UtilisateurVisuel, UtilisateurVisuelView, bool?>("EstGestionMotDePasseFort");
			UtilisateurVisuelViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<UtilisateurVisuel, UtilisateurVisuelView>>(UtilisateurVisuelViewInstance_SetDefaultValues);
		}

		/// <summary>
		/// The handlers are attached to static descriptors shared by all node and role views, so
		/// each constructed view adds its own set of subscriptions that run for any instance of
		/// those views.
		/// </summary>
		public UtilisateurVisuelView()
		{
			((ListPropertyDescriptor<Utilisateur, UtilisateurView, Guid, PrimitiveView<Guid>, IList<Guid>>)UtilisateurView.RolesProperty).AddItem += new EventHandler<AddItemEventArgs<PrimitiveView<Guid>>>(RolesProperty_AddItem);
			((ListPropertyDescriptor<Utilisateur, UtilisateurView, Guid, PrimitiveView<Guid>, IList<Guid>>)UtilisateurView.RolesProperty).DeleteItems += new EventHandler<DeleteItemsEventArgs<PrimitiveView<Guid>>>(RolesProperty_DeleteItems);
			((UpdatablePropertyDescriptor<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView, bool?>)RoleEntrepriseEtablissementVisuelView.EstActifProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView, bool?>>(this.EstActifRoleProperty_Changed);
			RoleEntrepriseEtablissementVisuelView.RoleEntrepriseEtablissementVisuelViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView>>(this.RoleEntrepriseEtablissementVisuelViewInstance_Initialized);
			((UpdatablePropertyDescriptor<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, bool?>)EntrepriseEtablissementRolesVisuelView.EstActifProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, bool?>>(EstActifProperty_Changed);
		}

		/// <summary>
		/// Handles a company or site node check box: unticking clears every ticked role, ticking
		/// sets every unticked role the user may edit, and a null value changes no role. Each
		/// flipped role is passed straight to EstActifPropertyChanged so the user's override lists
		/// follow the node.
		/// </summary>
		private void EstActifProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, bool?> e)
		{
			if (e.CurrentValue != null && !e.CurrentValue.Value)
			{
				foreach (RoleEntrepriseEtablissementVisuelView roleEntrepriseEtab in e.EntityView.ListeRoles)
				{
					if (roleEntrepriseEtab.EstActif != null && roleEntrepriseEtab.EstActif.Value)
					{
						// A pending edit on the role is cancelled before its value is written
						// outside an edit.
						if (roleEntrepriseEtab.IsEditing)
						{
							roleEntrepriseEtab.CancelEdit();
						}
						roleEntrepriseEtab.SetValueWithoutEdit(RoleEntrepriseEtablissementVisuelView.EstActifProperty, false);
						this.EstActifPropertyChanged(roleEntrepriseEtab, e.CurrentValue);
					}
				}

				// TousRolesSelectionnes records that the node was cleared as a whole.
				e.EntityView.TousRolesSelectionnes = false;
			}
			else if (e.CurrentValue != null && e.CurrentValue.Value)
			{
				foreach (RoleEntrepriseEtablissementVisuelView roleEntrepriseEtab in e.EntityView.ListeRoles)
				{
					// Roles marked ReadOnly are ones the user lacks globally, so a node tick
					// leaves them unticked.
					if (roleEntrepriseEtab.EstModifiable == RightType.Update && roleEntrepriseEtab.EstActif != null && !roleEntrepriseEtab.EstActif.Value)
					{
						if (roleEntrepriseEtab.IsEditing)
						{
							roleEntrepriseEtab.CancelEdit();
						}
						roleEntrepriseEtab.SetValueWithoutEdit(RoleEntrepriseEtablissementVisuelView.EstActifProperty, true);
						this.EstActifPropertyChanged(roleEntrepriseEtab, e.CurrentValue);
					}
				}

				e.EntityView.TousRolesSelectionnes = true;
			}

			// Only a change made from the view is cascaded: each site of the company is opened for
			// edit and given the company's value, null included.
			if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByView && !e.EntityView.ListeEtablissementRoles.IsNullOrEmpty())
			{
				foreach (EntrepriseEtablissementRolesVisuelView roleEntreprise in e.EntityView.ListeEtablissementRoles)
				{
					roleEntreprise.BeginEdit();
					roleEntreprise.EstActif = e.CurrentValue;
				}
			}
		}

		/// <summary>
		/// Sets whether a role check box is editable when a role view is initialised: Update when
		/// the role's id is among the user's global roles, else ReadOnly. The SetValues and Cancel
		/// triggers leave EstModifiable untouched.
		/// </summary>
		private void RoleEntrepriseEtablissementVisuelViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return;
			}

			if (e.Trigger != EntityInstancePropertyInitializedTrigger.Cancel)
			{
				// Ids are compared with GuidHelper.IsEqual, not with ==.
				if (Utilisateur.Roles.Any(r => GuidHelper.IsEqual(r, e.EntityView.UpdatingEntity.Id)))
				{
					e.EntityView.EstModifiable = RightType.Update;
				}
				else
				{
					e.EntityView.EstModifiable = RightType.ReadOnly;
				}
			}
		}

		/// <summary>
		/// Forwards a role tick made by the user to the shared override logic.
		/// </summary>
		private void EstActifRoleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView, bool?> e)
		{
			this.EstActifPropertyChanged(e.EntityView, e.CurrentValue);
		}

		/// <summary>
		/// Keeps the user's override list for one node in line with its role ticks. A node with a
		/// non-null ListeEtablissementRoles is treated as a company and uses RolesEntreprise,
		/// otherwise as a site using RolesEtablissement. Example: global roles {A,B}; unticking B
		/// leaves the node at {A}, which differs, so an entry with Roles [A] is added; ticking B
		/// again gives {A,B}, which matches, so the entry is removed.
		/// </summary>
		private void EstActifPropertyChanged(RoleEntrepriseEtablissementVisuelView entityView, bool? currentValue)
		{
			EntrepriseEtablissementRolesVisuelView noeudCourant = entityView.ParentView as EntrepriseEtablissementRolesVisuelView;

			bool entreprise = noeudCourant.ListeEtablissementRoles != null;

			// The target list is opened for edit before it is searched or changed.
			if (entreprise)
			{
				this.Utilisateur.RolesEntreprise.BeginEdit();
			}
			else
			{
				this.Utilisateur.RolesEtablissement.BeginEdit();
			}

			if (noeudCourant != null)
			{
				var indexEntrepriseOuEtab = -1;

				if (entreprise)
				{
					// The override entry is found by matching EntrepriseTiersId to the node's Id;
					// -1 means the node has none yet.
					indexEntrepriseOuEtab = this.Utilisateur.UpdatingEntity.RolesEntreprise.FindIndex(ent => ent.EntrepriseTiersId == noeudCourant.Id);
				}
				else
				{
					indexEntrepriseOuEtab = this.Utilisateur.UpdatingEntity.RolesEtablissement.FindIndex(ent => ent.EntrepriseTiersId == noeudCourant.Id);
				}

				// Compares against the node entity's ListeRoles, whose active flags decide whether
				// an override is still needed.
				var rolesUtilisateurFiltreIdentique = RolesUtilisateursEtRolesEntrepriseEtablissementIdentiques(this.Utilisateur.Roles, noeudCourant.UpdatingEntity.ListeRoles);

				if (rolesUtilisateurFiltreIdentique)
				{
					// A node that now matches the global roles needs no override, so any existing
					// entry is dropped.
					if (indexEntrepriseOuEtab != -1)
					{
						if (entreprise)
						{
							this.Utilisateur.RolesEntreprise.RemoveAt(indexEntrepriseOuEtab);
						}
						else
						{
							this.Utilisateur.RolesEtablissement.RemoveAt(indexEntrepriseOuEtab);
						}
					}
				}
				else
				{
					if (indexEntrepriseOuEtab == -1)
					{
						// Company and site overrides share the RoleEntreprise type; a new entry
						// takes every role id currently ticked on the node.
						var entrepriseEtablissementRole = new RoleEntreprise()
						{
							EntrepriseTiersId = noeudCourant.Id,
							Roles = noeudCourant.ListeRoles.Where(guids => guids.EstActif != null && guids.EstActif.Value).Select(guids => guids.Id).ToList()
						};

						if (entreprise)
						{
							this.Utilisateur.RolesEntreprise.AddEntity(entrepriseEtablissementRole);
						}
						else
						{
							this.Utilisateur.RolesEtablissement.AddEntity(entrepriseEtablissementRole);
						}
					}
					else
					{
						// With an entry already present, only the toggled role id is added or
						// removed, and the rest of its list is kept.
						if (currentValue != null && currentValue.Value)
						{
							if (entreprise)
							{
								this.Utilisateur.RolesEntreprise[indexEntrepriseOuEtab].Roles.Add(entityView.Id);
							}
							else
							{
								this.Utilisateur.RolesEtablissement[indexEntrepriseOuEtab].Roles.Add(entityView.Id);
							}
						}
						else
						{
							if (entreprise)
							{
								this.Utilisateur.RolesEntreprise[indexEntrepriseOuEtab].Roles.Remove(entityView.Id);
							}
							else
							{
								this.Utilisateur.RolesEtablissement[indexEntrepriseOuEtab].Roles.Remove(entityView.Id);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles removal of global roles: each removed id is applied to the tree as a loss.
		/// </summary>
		private void RolesProperty_DeleteItems(object sender, DeleteItemsEventArgs<PrimitiveView<Guid>> e)
		{
			foreach (var idRole in e.DeleteItems.Select(d => d.Value))
			{
				this.AppliquerChangementRoleUtilisateurSurRoleEntreprise(false, idRole);
			}
		}

		/// <summary>
		/// Handles a global role being added: its id is applied to the tree as a gain.
		/// </summary>
		private void RolesProperty_AddItem(object sender, AddItemEventArgs<PrimitiveView<Guid>> e)
		{
			this.AppliquerChangementRoleUtilisateurSurRoleEntreprise(true, e.NewItem.Value);
		}

		/// <summary>
		/// Pushes one global role change into every company and its sites. On removal the match
		/// flag stays true; there the role is unticked anyway. On addition the flag is true only
		/// when the company and all its sites matched the global roles except for the new one, so
		/// the new role is ticked only where no override exists.
		/// </summary>
		private void AppliquerChangementRoleUtilisateurSurRoleEntreprise(bool nouvelleValeur, Guid idRoleModifie)
		{
			foreach (EntrepriseEtablissementRolesVisuelView roleEntreprise in this.ListeEntreprisesRoles)
			{
				var entrepriseOuEtabModifie = true;

				if (nouvelleValeur)
				{
					// Example: node active {A,B}, user roles {A,B,C} after adding C: the counts
					// are 3 and 2+1, and A and B are found, so the result is true and C gets
					// ticked. With a node override of {A}, 3 ≠ 2, so C becomes editable but stays
					// unticked.
					entrepriseOuEtabModifie = RolesUtilisateursEtRolesEntrepriseEtablissementIdentiques(this.Utilisateur.Roles, roleEntreprise.UpdatingEntity.ListeRoles, idRoleModifie);

					if (entrepriseOuEtabModifie && roleEntreprise.ListeEtablissementRoles.Count != 0)
					{
						// Every site of the company must also match, so any one site with its own
						// override clears the flag used for the company and for all of its
						// sites.
						foreach (var etablissementRole in roleEntreprise.ListeEtablissementRoles)
						{
							entrepriseOuEtabModifie &= RolesUtilisateursEtRolesEntrepriseEtablissementIdentiques(this.Utilisateur.Roles, etablissementRole.UpdatingEntity.ListeRoles, idRoleModifie);
						}
					}
				}

				// The company and each site receive the same flag, so one differing site keeps the
				// new role unticked across the whole company.
				this.AppliquerChangementRoleSurRoleEntreprise(idRoleModifie, nouvelleValeur, entrepriseOuEtabModifie, roleEntreprise);

				if (roleEntreprise.ListeEtablissementRoles.Count != 0)
				{
					foreach (var etablissementRole in roleEntreprise.ListeEtablissementRoles)
					{
						this.AppliquerChangementRoleSurRoleEntreprise(idRoleModifie, nouvelleValeur, entrepriseOuEtabModifie, etablissementRole);
					}
				}
			}
		}

		/// <summary>
		/// Updates the matching role entry in one node. Editability follows the new value: Update
		/// on gain, ReadOnly on loss. A loss always unticks the role, while a gain ticks it only
		/// when entrepriseOuEtabModifie is true.
		/// </summary>
		private void AppliquerChangementRoleSurRoleEntreprise(Guid idRoleModifie, bool nouvelleValeur, bool entrepriseOuEtabModifie, EntrepriseEtablissementRolesVisuelView roleEntreprise)
		{
			foreach (RoleEntrepriseEtablissementVisuelView roleEtablissement in roleEntreprise.ListeRoles)
			{
				if (roleEtablissement.Id == idRoleModifie)
				{
					// The role view is opened for edit before EstModifiable and EstActif are set.
					roleEtablissement.BeginEdit();
					roleEtablissement.EstModifiable = nouvelleValeur ? RightType.Update : RightType.ReadOnly;

					if (!nouvelleValeur || (nouvelleValeur && entrepriseOuEtabModifie))
					{
						roleEtablissement.EstActif = nouvelleValeur;
					}
				}
			}
		}

		/// <summary>
		/// A new record gets a blank Utilisateur, so the Utilisateur reference is set from creation
		/// on.
		/// </summary>
		private static void UtilisateurVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<UtilisateurVisuel, UtilisateurVisuelView> e)
		{
			e.NewEntity.Utilisateur = new Utilisateur();
		}

		/// <summary>
		/// Renvoie vrai si l'utilisateur a accès à TortaLia
		/// </summary>
		[DependOnAttribute("Utilisateur.Applications.Count")]
		[DependOnAttribute("Utilisateur.Identification.EstConsultationSeule")]
		public bool EstUtilisateurTortaLia
		{
			get
			{
				// A null read-only flag means the flag was never set, so the access rests only on
				// the application list; when the flag is set, a read-only user is not reported as
				// an TortaLia user.
				if (Utilisateur.Identification.EstConsultationSeule == null)
				{
					return this.EstUtilisateurApplication(Common.Application.Tortalia);
				}
				else
				{
					if (EstUtilisateurApplication(Common.Application.Tortalia))
					{
						return !Utilisateur.Identification.EstConsultationSeule.Value;
					}
					return false;
				}
			}
			// Setting the flag only adds or removes the application; the read-only flag that the
			// getter also reads is not changed.
			set
			{
				this.ValoriserUtilisateurApplication(value, Common.Application.Tortalia);
			}
		}

		/// <summary>
		/// Renvoie vrai si l'utilisateur a accès à BellatroFact
		/// </summary>
		[DependOnAttribute("Utilisateur.Applications.Count")]
		public bool EstUtilisateurBellatroFact
		{
			get
			{
				// The enum member used here is Isafact, whose name differs from the property's.
				return this.EstUtilisateurApplication(Common.Application.Isafact);
			}
			set
			{
				this.ValoriserUtilisateurApplication(value, Common.Application.Isafact);
			}
		}

		/// <summary>
		/// Renvoie vrai si l'utilisateur a accès à CalreLix
		/// </summary>
		[DependOnAttribute("Utilisateur.Applications.Count")]
		public bool EstUtilisateurCalreLix
		{
			get
			{
				return this.EstUtilisateurApplication(Common.Application.CalreLix);
			}
			set
			{
				this.ValoriserUtilisateurApplication(value, Common.Application.CalreLix);
			}
		}
		/// <summary>
		/// Renvoie vrai si l'utilisateur a accès à BellatroPaye
		/// </summary>
		[DependOnAttribute("Utilisateur.Applications.Count")]
		public bool EstUtilisateurBellatroPaye
		{
			get
			{
				// The enum member used here is Isapaye, whose name differs from the property's.
				return this.EstUtilisateurApplication(Common.Application.Isapaye);
			}
			set
			{
				this.ValoriserUtilisateurApplication(value, Common.Application.Isapaye);
			}
		}

		/// <summary>
		/// Renvoie true si l'utilisateur a accès à l'application
		/// </summary>
		/// <param name="applicationId"></param>
		private bool EstUtilisateurApplication(Common.Application applicationId)
		{
			// With no user view loaded, every application flag reads false.
			if (this.Utilisateur != null &&  this.Utilisateur.Applications.Contains(applicationId))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Valorise l'application de l'utilisateur en fonction du paramètre actif
		/// </summary>
		/// <param name="active"></param>
		/// <param name="applicationId"></param>
		private void ValoriserUtilisateurApplication(bool active, Common.Application applicationId)
		{
			// Adds only when absent and removes only when present, so this setter never puts a
			// duplicate in Applications; with no user nothing changes.
			if (this.Utilisateur != null)
			{
				if (active && !this.Utilisateur.Applications.Contains(applicationId))
				{
					this.Utilisateur.Applications.Add(applicationId);
				}
				else if (!active && this.Utilisateur.Applications.Contains(applicationId))
				{
					this.Utilisateur.Applications.Remove(applicationId);
				}
			}
		}

		public ViewCommand ModificationPasswordCommand
		{
			get
			{
				return GetValue(ModificationPasswordCommandProperty);
			}
		}

		private static void ModificationPasswordCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<UtilisateurVisuelView> e)
		{
			// The password dialog can always be opened, whatever the view's state.
			e.CanExecute = true;
		}

		/// <summary>
		/// Opens the password dialog. A null strong-password flag counts as false, which also
		/// allows an empty password. Only an OK result with a non-null Contexte stores the new
		/// password and sets EstMotDePasseModifie; any other outcome leaves the record untouched.
		/// </summary>
		private static void ModificationPasswordCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<UtilisateurVisuelView> e)
		{
			MotPasseParam motPasseParam = new MotPasseParam
			{
				AutoriseMotDePasseVide = !e.EntityView.EstGestionMotDePasseFort.GetValueOrDefault(),
				AfficheAncienMotDePasse = false,
				TailleMotDePasse = Constantes.TailleMotDePasseMax,
				GestionMotPasseFort = e.EntityView.EstGestionMotDePasseFort.GetValueOrDefault()
			};

			if (ChangementMotDePasseFormProxy.Instance.ShowDialog(motPasseParam) == DialogResult.OK && motPasseParam.Contexte != null)
			{
				// BeginEdit is called only when no edit is open, so an edit in progress keeps its
				// earlier changes.
				if (!e.EntityView.IsEditing)
				{
					e.EntityView.BeginEdit();
				}

				e.EntityView.NouveauMotDePasse = motPasseParam.Contexte.NouveauMotDePasse;
				e.EntityView.EstMotDePasseModifie = true;
			}
		}

		public ViewCommand ReinitialisationPasswordCommand
		{
			get
			{
				return GetValue(ReinitialisationPasswordCommandProperty);
			}
		}

		/// <summary>
		/// Asks the authentication service to send a new password. A missing email is reported
		/// without any service call. A user whose identification carries an AzureLanlavikObjectId
		/// is refused. Any exception becomes a mail error naming the login. Every error path ends
		/// in the final CheckBusinessResult.
		/// </summary>
		private static void ReinitialisationPasswordCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<UtilisateurVisuelView> e)
		{
			BusinessResult resultat = new BusinessResult();

			if (String.IsNullOrEmpty(e.EntityView.Utilisateur.Identification.Email))
			{
				resultat.AddError(Lanlavik.CFGIP.Common.BusinessErrorKindsCFGIP.ErreurParamMail, ApplicationResources.Instance.GetString("CFGIP.General.Tiers.Utilisateurs.Erreurs.EmailObligatoire"));
			}
			else
			{
				try
				{
					var reinitialisationPossible = true;

					// Re-reads the stored identification rather than trusting the edited copy; the
					// object id check runs only when this read succeeds.
					var resultatLectureUtilisateur = IUtilisateursServiceProxy.Instance.LireUtilisateur(e.EntityView.Utilisateur.Id, ContenuUtilisateur.Identification);

					e.EntityView.Module.CheckBusinessResult(resultatLectureUtilisateur);

					if (resultatLectureUtilisateur.IsSuccess)
					{
						if (resultatLectureUtilisateur.Value.Identification?.AzureLanlavikObjectId != null)
						{
							resultat.AddError(Lanlavik.CFGIP.Common.BusinessErrorKindsCFGIP.ErreurParamMail, ApplicationResources.Instance.GetString("CFGIP.General.Tiers.Utilisateurs.Erreurs.ReinitialisationMotDePasseImpossible"));
							reinitialisationPossible = false;
						}
					}

					if (reinitialisationPossible)
					{
						// The out argument replaces the local resultat with the service's result,
						// which the final check then reports.
						IAuthenticationServiceProxy.Instance.SendNewPassword(Progiciel.ServiceModel.ClientContext.Current.DomainId, e.EntityView.Utilisateur.Identification.Login, e.EntityView.Utilisateur.Identification.Email, ((Progiciel.Windows.Application)Progiciel.Windows.Application.Current).ApplicationProductName, out resultat);

						if (resultat.IsSuccess)
						{
							DialogBox.ShowInformation("CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateurs.ConfirmationEnvoiMailReinitialisationMotDePasse");
						}
					}
				}
				catch (Exception)
				{
					resultat.AddError(Lanlavik.CFGIP.Common.BusinessErrorKindsCFGIP.ErreurParamMail, ApplicationResources.Instance.GetString("CFGIP.General.Tiers.Utilisateurs.Erreurs.ErreurPendantEnvoiMail", e.EntityView.Utilisateur.Identification.Login));
				}
			}

			// Reports whatever resultat holds last: the email error, the object id error, the
			// service result or the exception error.
			e.EntityView.Module.CheckBusinessResult(resultat);
		}

		public object SelectedTreeViewItem
		{
			get
			{
				return this.GetValue(SelectedTreeViewItemProperty);
			}
			set
			{
				this.SetValue(SelectedTreeViewItemProperty, value);
			}
		}

		/// <summary>
		/// True when the node's active role ids and the user's global roles hold the same ids, in
		/// any order. Counts must match first, then each active id must be in the user list.
		/// Example: user {A,B} vs active {B,A} gives true; active {A} fails on count; active {A,C}
		/// fails when C is not found.
		/// </summary>
		public static bool RolesUtilisateursEtRolesEntrepriseEtablissementIdentiques(IList<Guid> rolesUtilisateur, List<RoleEntrepriseEtablissementVisuel> rolesEntrepriseEtablissement)
		{
			List<Guid> rolesEntreprise = rolesEntrepriseEtablissement
				.Where(r => r.EstActif)
				.Select(r => r.Id).ToList();

			if (rolesUtilisateur.Count != rolesEntreprise.Count)
			{
				return false;
			}
			foreach (Guid roleId in rolesEntreprise)
			{
				if (!rolesUtilisateur.Any(ro => ro == roleId))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Variant used while a role is being added: the user list must hold exactly one more id
		/// than the node's active roles, and the added id is skipped in the membership check.
		/// Example: user {A,B,C}, active {A,B}, added C gives true.
		/// </summary>
		public static bool RolesUtilisateursEtRolesEntrepriseEtablissementIdentiques(IList<Guid> rolesUtilisateur, List<RoleEntrepriseEtablissementVisuel> rolesEntrepriseEtablissement, Guid idRoleEnAjout)
		{
			List<Guid> rolesEntreprise = rolesEntrepriseEtablissement
				.Where(r => r.EstActif)
				.Select(r => r.Id).ToList();

			if (rolesUtilisateur.Count != (rolesEntreprise.Count + 1))
			{
				return false;
			}
			foreach (Guid roleId in rolesEntreprise)
			{
				if (roleId != idRoleEnAjout)
				{
                    if (!rolesUtilisateur.Any(ro => ro == roleId))
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Ticks every company node and each of its sites through BeginEdit and EstActif; each item
		/// is cast, so the tree must hold only EntrepriseEtablissementRolesVisuelView items or the
		/// cast throws.
		/// </summary>
		private static void Cocher_Executed(ExtendedTreeView treeView)
		{
			foreach (EntrepriseEtablissementRolesVisuelView item in treeView.Items)
			{
				item.BeginEdit();
				item.EstActif = true;

				foreach (EntrepriseEtablissementRolesVisuelView etablissementItem in item.ListeEtablissementRoles)
				{
					etablissementItem.BeginEdit();
					etablissementItem.EstActif = true;
				}
			}
		}

		/// <summary>
		/// Mirror of the tick-all command: every company and site is opened for edit and set to
		/// false.
		/// </summary>
		private static void Decocher_Executed(ExtendedTreeView treeView)
		{
			foreach (EntrepriseEtablissementRolesVisuelView item in treeView.Items)
			{
				item.BeginEdit();
				item.EstActif = false;

				foreach (EntrepriseEtablissementRolesVisuelView etablissementItem in item.ListeEtablissementRoles)
				{
					etablissementItem.BeginEdit();
					etablissementItem.EstActif = false;
				}
			}
		}

		public int OngletCourant
		{
			get
			{
				return this.GetValue(OngletCourantProperty);
			}
			set
			{
				this.SetValue(OngletCourantProperty, value);
			}
		}

		/// <summary>
		/// Read-only reference to the edited user; the role and application handlers above read and
		/// change its lists.
		/// </summary>
		public UtilisateurView Utilisateur
		{
			get
			{
				return this.GetValue(UtilisateurProperty);
			}
		}

		public bool? EstMotDePasseModifie
		{
			get
			{
				return this.GetValue(EstMotDePasseModifieProperty);
			}
			set
			{
				this.SetValue(EstMotDePasseModifieProperty, value);
			}
		}

		public string NouveauMotDePasse
		{
			get
			{
				return this.GetValue(NouveauMotDePasseProperty);
			}
			set
			{
				this.SetValue(NouveauMotDePasseProperty, value);
			}
		}

		/// <summary>
		/// Company nodes walked by AppliquerChangementRoleUtilisateurSurRoleEntreprise; each holds
		/// its sites in ListeEtablissementRoles.
		/// </summary>
		public ListView<EntrepriseEtablissementRolesVisuelView> ListeEntreprisesRoles
		{
			get
			{
				return this.GetValue(ListeEntreprisesRolesProperty);
			}
		}

		public bool? EstGestionMotDePasseFort
		{
			get
			{
				return this.GetValue(EstGestionMotDePasseFortProperty);
			}
			set
			{
				this.SetValue(EstGestionMotDePasseFortProperty, value);
			}
		}
	}
}
