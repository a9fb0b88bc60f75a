/*
 * Manages the partner third parties linked to the current general account, plus the favourite
 * flag, printing of the grid and navigation between accounts. The third-party operations all work
 * on CurrentItem.SaisieCompte.ListeTiersPartenaire. Associating opens a lookup preselected on the
 * third party whose code matches the account's CodeAlpha. Creating first saves the account, then
 * opens the third-party entry form. Dissociating or deleting removes the list's current row after
 * a confirmation. Navigation methods never move the list themselves: they raise private handler
 * delegates and, for next and previous, read the account number back from the event arguments the
 * handler filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Listes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Reporting.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	/// <summary>
	/// Module dédié au paramétrage des comptes généraux
	/// </summary>
	public partial class SaisieParametragePCModule : UIItemModule<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, UIItemModuleManagerPC>, INotificationModule
	{
		#region Favori
		/// <summary>
		/// Gets or sets a value indicating whether [favori accessible].
		/// </summary>
		/// <value>
		///   <c>true</c> if [favori accessible]; otherwise, <c>false</c>.
		/// </value>
		[DependOn("CurrentItem.SaisieCompte.Compte.IsInitialized")]
		[DependOn("CurrentItem.SaisieCompte.Favori.EstActif")]
		public bool FavoriAccessible
		{
			// Computed from the entity: a null anywhere in the CurrentItem, SaisieCompte, Favori
			// chain, or a null EstActif, gives false. The DependOn attributes make the property
			// refresh when the account's initialisation or EstActif changes.
			get
			{
				if (this.CurrentItem != null && this.CurrentItem.SaisieCompte != null && this.CurrentItem.SaisieCompte.Favori != null)
				{
					if (this.CurrentItem.SaisieCompte.Favori.EstActif != null)
					{
						return this.CurrentItem.SaisieCompte.Favori.EstActif.Value;
					}
				}
				return false;
			}
			set { SetValue(FavoriAccessibleProperty, value); }
		}
		#endregion Favori

		#region tiers partenaires

		/// <summary>
		/// Associer un tiers. Si le lookup de tiers partenaires
		/// a été sélectionné
		/// </summary>
		private void AssocierTiers()
		{
			// Single-selection lookup, so only the first selected key is ever used below.
			LookupHelper lkpTiers = LookupHelper.CreateHelper();
			lkpTiers.KindId = "CO.TiersPartenaires.TiersLookupKind";
			lkpTiers.IsMultiSelection = false;
			// Registered before ShowDialog so that LookupTiers_Initialize runs when the lookup
			// module initialises.
			TiersLookupModule.LookupEvents[lkpTiers].Initialize += new EventHandler<InitializeLookupModuleEventArgs<TiersLookupParams>>(this.LookupTiers_Initialize);

			FiltreTiersListe filtre = new FiltreTiersListe();
			// Third parties are filtered on the enterprise of the current dossier.
			filtre.EntrepriseId = this.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).DossierCourant.Id;
			filtre.RoleTiers = default(EnumRoleTiers);
			// In Partenaire operating mode, only third parties in the dossier's scope are offered.
			filtre.UniquementTiersDuPerimetreDossier = Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Partenaire;

			// Searches for the third party whose code equals the account's CodeAlpha, so that it
			// can be preselected in the lookup.
			BusinessResult<TiersInfosListe> resultat = lkpTiers.InstanceFor<TiersInfosListeDataProvider>(TiersInfosListeDataProvider.Description).ObtenirTiersInfosListeParCode(this.CurrentItem.SaisieCompte.Compte.CompteInfosBase.CodeAlpha, filtre);
			// A failed search is tolerated only when it carries exactly one violation and that
			// violation is of kind 11000030. For example, a failure with two violations is
			// reported and the lookup is never opened.
			if (!resultat.IsSuccess && (!resultat.Violations.Count.Equals(1) || !resultat.AllViolations(11000030).Count.Equals(1)))
			{
				CheckBusinessResult(resultat);
				return;
			}
			// When a match is found, its Id is preselected. Otherwise the lookup opens with no
			// selection.
			if (resultat.Value != null)
			{
				lkpTiers.SelectedKeys = new List<Guid>();
				lkpTiers.SelectedKeys.Add(resultat.Value.Id);
			}

			// Nothing happens unless the user confirms with at least one key selected.
			if (lkpTiers.ShowDialog() == DialogResult.OK && lkpTiers.SelectedKeys != null && lkpTiers.SelectedKeys.Count > 0)
			{
				Guid tiersId = (Guid)lkpTiers.SelectedKeys[0];
				// si le tiers n'est pas déjà dans la liste de ceux associés au compte ...
				if (!this.CurrentItem.SaisieCompte.ListeTiersPartenaire.Any(tiers => GuidHelper.IsEqual(tiers.Id, tiersId)))
				{
					// Reloads the chosen third party by Id under the same filter. A null value,
					// without an error, leads to the warning in the else branch instead of an
					// association.
					BusinessResult<TiersInfosListe> resTiersInfosListe = lkpTiers.InstanceFor<TiersInfosListeDataProvider>(TiersInfosListeDataProvider.Description).ObtenirTiersInfosListe(tiersId, filtre);
					if (!base.CheckBusinessResult(resTiersInfosListe))
					{
						return;
					}
					if (resTiersInfosListe.Value != null)
					{
						// Loads the account-side view of the third party for its role, then adds
						// it to the list and refreshes it so the grid shows the new row.
						BusinessResult<SaisieCompteInfosTiers> resInfosTiers = Lanlavik.ServiceModel.ServiceProviderHelper<ICompteService>.Instance.ChargerCompteInfosTiers(tiersId, resTiersInfosListe.Value.RoleTiers);
						if (!base.CheckBusinessResult(resInfosTiers) || resInfosTiers.Value == null)
						{
							return;
						}
						this.CurrentItem.SaisieCompte.ListeTiersPartenaire.AddEntity(resInfosTiers.Value);
						this.CurrentItem.SaisieCompte.ListeTiersPartenaire.Refresh();
					}
					else
					{
						this.CheckBusinessWarning(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.ImpossibleAssocierTiersDepuisCompta");
					}
				}
			}
		}

		/// <summary>
		/// Gère le click sur le bouton de modification du tiers
		/// </summary>
		public void ModifierTiers()
		{
			// Only available outside modal entry.
			if (!this.EstSaisieModale)
			{
				// Works on the row currently selected in the partner grid.
				SaisieCompteInfosTiersView saisieCompteInfosTiers = this.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem;
				TiersCOParam param = new TiersCOParam { Role = saisieCompteInfosTiers.RoleTiersId, TiersId = saisieCompteInfosTiers.Id };
				TiersCOUI tiersModifie = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOFormProxy.Instance.OuvrirModale(param);
				// If the form was cancelled (null) or returned a different third party, the row is
				// left untouched.
				if (tiersModifie == null || !GuidHelper.IsEqual(tiersModifie.Id, saisieCompteInfosTiers.Id))
				{
					return;
				}
				SaisieCompteInfosTiers saisieTiers = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules.SaisieTiersUITransformation.TiersCOUIVersSaisieCompteInfosTiers(tiersModifie);
				// Copies the edited values into the existing row view in place rather than
				// replacing the row.
				CompteUIRules.MAJSaisieCpteInfosTiersView(saisieCompteInfosTiers, saisieTiers);
			}
		}
		/// <summary>
		/// Retourne la liste des tiers qui seront supprimés (et donc leur type de rôle pour le batch)
		/// </summary>
		/// <returns></returns>
		private BusinessResult<Dictionary<Guid, EnumRoleTiers>> DonnerListeTiersASupprimer()
		{
			// The returned value is never null: it stays an empty dictionary when the list is
			// empty or the service check fails.
			BusinessResult<Dictionary<Guid, EnumRoleTiers>> resultat = new BusinessResult<Dictionary<Guid, EnumRoleTiers>>();
			resultat.Value = new Dictionary<Guid, EnumRoleTiers>();
			if (!this.CurrentItem.SaisieCompte.ListeTiersPartenaire.IsNullOrEmpty())
			{
				Dictionary<Guid, EnumRoleTiers> listeTiers = new Dictionary<Guid, EnumRoleTiers>();

				// Iterates the entity's list, while the emptiness test above reads CurrentItem's
				// list.
				foreach (SaisieCompteInfosTiers tiers in this.CurrentEntity.SaisieCompte.ListeTiersPartenaire)
				{

					// Only third parties whose perimeter is the current dossier's are candidates
					// for deletion.
					if (GuidHelper.IsEqual(tiers.PerimetreId, _perimetreDossierCourant.Id))
					{
						listeTiers.Add(tiers.Id, tiers.RoleTiersId);
					}
				}
				// For each candidate Id, the service returns the account numbers that use that
				// third party.
				BusinessResult<Dictionary<Guid, List<string>>> res = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ITiersService>.Instance.LireListeNumeroCompteParTiers(listeTiers);
				// Merging copies the service's violations into the result so the caller sees them
				// through CheckBusinessResult.
				resultat.Merge(res);
				if (base.CheckBusinessResult(resultat) && !res.Value.IsNullOrEmpty())
				{
					foreach (KeyValuePair<Guid, List<string>> listeCpteTiers in res.Value)
					{
						// A third party is proposed for deletion when no account uses it, or when
						// its only account is this one. For example, a list holding just the
						// current account number qualifies, while that number plus any other does
						// not.
						if (listeCpteTiers.Value.IsNullOrEmpty() || (listeCpteTiers.Value.Count == 1 && string.Equals(listeCpteTiers.Value[0], this.CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte)))
						{
							SaisieCompteInfosTiers tiers = this.CurrentEntity.SaisieCompte.ListeTiersPartenaire.FirstOrDefault(t => GuidHelper.IsEqual(t.Id, listeCpteTiers.Key));
							string infoTiers = TiersRules.DonnerLibelleTiers(tiers);
							// Each candidate needs its own confirmation, and a candidate no longer
							// found in the list is skipped.
							if (tiers != null && Lanlavik.Windows.DialogBox.Confirm(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.MsgCofirmSupprimerTiers", tiers.Code, infoTiers, this.CurrentEntity.SaisieCompte.Compte.CompteInfosBase.Compte)) == System.Windows.MessageBoxResult.OK)
							{
								// The role is taken from the map that was sent to the service.
								resultat.Value.Add(listeCpteTiers.Key, listeTiers[listeCpteTiers.Key]);
							}
						}
					}
				}
			}
			return resultat;
		}
		/// <summary>
		/// Supprime l'association entre le PC et le Tiers
		/// </summary>
		private void SupprimerAssociationTiersCompte()
		{
			// confirmation
			var resConfirm = Lanlavik.Windows.DialogBox.Confirm(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.ConfirmerSuppressionTiers"));
			if (resConfirm == System.Windows.MessageBoxResult.OK)
			{
				// on demande la suppression du tiers
				BusinessResult res = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ITiersService>.Instance.SupprimerTiers(this.DossierId, this.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.Id, null, this.CurrentItem.SaisieCompte.ListeTiersPartenaire.CurrentItem.RoleTiersId);
				if (CheckBusinessResult(res))
				{
					this.CurrentItem.SaisieCompte.ListeTiersPartenaire.RemoveCurrentItem();

					// on signale que la liste des tiers a changé
					this.InstanceFor<UINotifier<EventArgs>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ChangementListeTiersUINotifier.Description).Notify(new EventArgs());
				}
			}
		}
		/// <summary>
		/// Dissocie le tiers du compte comptable
		/// </summary>
		private void DissocierTiers()
		{
			// confirmation
			var resConfirm = Lanlavik.Windows.DialogBox.Confirm(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.ConfirmerDissociationTiers"));
			if (resConfirm == System.Windows.MessageBoxResult.OK)
			{
				// Only removes the row from the list being edited; no service is called here,
				// unlike SupprimerAssociationTiersCompte.
				this.CurrentItem.SaisieCompte.ListeTiersPartenaire.RemoveCurrentItem();
			}
		}
		/// <summary>
		/// Détermine si un coopérateur peut être crée (rique d'exception)
		/// </summary>
		/// <returns></returns>
		private bool DeterminerCooperateurPeutEtreCree()
		{
			Entreprise entreprise = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise;
			// Any violations are shown to the user, but res.Value is returned whether or not the
			// check passed.
			BusinessResult<bool> res = CompteUIRules.DeterminerCooperateurPeutEtreCree(this, entreprise);
			CheckBusinessResult(res);
			return res.Value;
		}
		/// <summary>
		/// Créer un tiers à partie du compte comptable
		/// </summary>
		private void CreerPuisAssocierTiers()
		{
			// The account is saved first and nothing else happens if the save fails, so the Id
			// passed to the form below belongs to a saved account.
			if (this.Manager.SaveExecutedDefault(this.CurrentEntity))
			{
				// The role is first derived from the account. When it cannot be determined, the
				// user picks one, and cancelling that choice (null) ends the method.
				EnumRoleTiers? roleTiers = CompteUIRules.DeterminerRoleTiers(this.CurrentEntity.SaisieCompte.Compte, this);
				if (roleTiers == null)
				{
					roleTiers = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ChoixRoleTiersFormProxy.Instance.OuvrirChoixRoleTiers();
				}
				if (roleTiers != null)
				{
					bool creationAutoriseeCooperateur = false;
					// The cooperator role needs an extra check; if creation is refused, a warning
					// is shown and no form opens.
					if (roleTiers == EnumRoleTiers.Cooperateur)
					{
						creationAutoriseeCooperateur = DeterminerCooperateurPeutEtreCree();
						if (!creationAutoriseeCooperateur)
						{
							DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.CooperateurIndisponible"), System.Windows.MessageBoxButton.OK);
						}
					}

					// créer un tiers depuis l'entité de gestion des tiers, puis sélectionner le tiers créé
					if (creationAutoriseeCooperateur || roleTiers != EnumRoleTiers.Cooperateur)
					{
						// Opens the entry form in creation mode, prefilled with the account's
						// CodeAlpha, number, label and Id.
						TiersCOParam param = new TiersCOParam();
						param.EstModeCreation = true;
						param.Role = roleTiers.Value;
						param.CodeTiers = this.CurrentItem.SaisieCompte.Compte.CompteInfosBase.CodeAlpha;
						param.NumeroCompte = this.CurrentEntity.SaisieCompte.Compte.CompteInfosBase.Compte;
						param.DenominationTiers = this.CurrentItem.SaisieCompte.Compte.CompteInfosExercice.Libelle;
						param.CompteId = this.CurrentEntity.SaisieCompte.Compte.Id;
						TiersCOUI tiersCree = Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOFormProxy.Instance.OuvrirModale(param);
						// The list is updated only if the form returned a third party that is not
						// already associated.
						if (tiersCree != null && !this.CurrentItem.SaisieCompte.ListeTiersPartenaire.Any(tiers => GuidHelper.IsEqual(tiers.Id, tiersCree.Id)))
						{
							SaisieCompteInfosTiers tiersCpt = SaisieTiersUITransformation.TiersCOUIVersSaisieCompteInfosTiers(tiersCree);
							// Deep-copies the entity's list and appends the new third party. The
							// copy then replaces the whole list through SetValueWithoutEdit
							// instead of being added to the existing view list.
							List<SaisieCompteInfosTiers> lstTiersPartenaires = CloneableManager.DeepCopy(this.CurrentItem.SaisieCompte.Entity.ListeTiersPartenaire);
							lstTiersPartenaires.Add(tiersCpt);
							this.CurrentItem.SaisieCompte.SetValueWithoutEdit(SaisieCompteView.ListeTiersPartenaireProperty, lstTiersPartenaires);
							this.InstanceFor<UINotifier<EventArgs>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ChangementListeTiersUINotifier.Description).Notify(new EventArgs());
						}
					}
				}
			}
		}

		#endregion tiers partenaires

		#region Imprimer
		/// <summary>
		/// Evenement déclenché pour l'impression de la grille
		/// </summary>
		public event EventHandler<ImprimerGridEventArgs> ImprimerEvent;
		/// <summary>
		/// Raises ImprimerEvent so that a subscriber can put the grid to print into the arguments.
		/// With no subscriber, or no grid returned, nothing is printed.
		/// </summary>
		private static void ImprimerListeParamAnaCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametragePCModule> e)
		{
			if (e.EntityView.ImprimerEvent != null)
			{
				ImprimerGridEventArgs args = new ImprimerGridEventArgs();
				e.EntityView.ImprimerEvent(e.EntityView, args);
				if (args.DataGrid != null)
				{
					// Builds the report from the grid handed back and shows the print dialog.
					ExtendedDataGridReportManager manager = new ExtendedDataGridReportManager(args.DataGrid);
					manager.ShowDialog();
				}
			}
		}
		/// <summary>
		/// Gets the export command. Cette commande déclenche l'événement pour l'impression de la grille
		/// </summary>
		/// <value>The export command.</value>
		public ViewCommand ImprimerListeParamAnaCommand
		{
			get { return this.GetValue(ImprimerListeParamAnaCommandProperty); }
		}
		#endregion // Imprimer

		/// <summary>
		/// Initialiser le module de paramétrage des plans comptables
		/// </summary>
		public void InitialiserModule(string numeroCompte)
		{
			// Does nothing while the manager is cancelling.
			if (!Manager.AnnulationEnCours)
			{
				// While the initialisation state is active, the handler is raised once and the
				// state is excluded. After that, it is raised only when entry is not modal.
				if (this._onInitialiserParametragePC != null && this.States.IsActive(_stateInitialisationModule))
				{
					this._onInitialiserParametragePC(numeroCompte, new InitialiserParametragePCEventArgs(numeroCompte));
					this.States.Exclude(_stateInitialisationModule);
				}
				else if (this._onInitialiserParametragePC != null && !EstSaisieModale)
				{
					this._onInitialiserParametragePC(numeroCompte, new InitialiserParametragePCEventArgs(numeroCompte));
				}
			}
		}
		/// <summary>
		/// Positionner la liste sur le premier compte au chargement
		/// </summary>
		internal void PositionnerSurPremierCompte()
		{
			// No-op when no handler is attached; the subscriber does the actual positioning.
			if (this._onDemandeNavigationSurPremierElement != null)
			{
				this._onDemandeNavigationSurPremierElement(this, new EventArgs());
			}
		}
		/// <summary>
		/// Positionner la liste sur le dernier compte au chargement
		/// </summary>
		internal void PositionnerSurDernierCompte()
		{
			if (this._onDemandeNavigationSurDernierElement != null)
			{
				this._onDemandeNavigationSurDernierElement(this, new EventArgs());
			}
		}
		/// <summary>
		/// Retourner le numéro de compte courant
		/// </summary>
		/// <returns>Numéro de compte en cours</returns>
		internal string DonnerNumeroCompteCourant()
		{
			string numeroCompte;
			// Reads the number from UpdatingEntity, the entity being edited. Returns null when any
			// link of the chain is missing.
			if (this.CurrentItem != null && this.CurrentItem.UpdatingEntity != null && this.CurrentItem.UpdatingEntity.SaisieCompte != null && this.CurrentItem.UpdatingEntity.SaisieCompte.Compte != null && this.CurrentItem.UpdatingEntity.SaisieCompte.Compte.CompteInfosBase != null)
			{
				numeroCompte = this.CurrentItem.UpdatingEntity.SaisieCompte.Compte.CompteInfosBase.Compte;
			}
			else
			{
				numeroCompte = null;
			}
			return numeroCompte;
		}
		/// <summary>
		/// Récupérer le compte suivant en cours dans la liste
		/// </summary>
		/// <returns>Numéro du compte en cours</returns>
		internal string DonnerCompteSuivant()
		{
			string numeroCompte = null;
			// The handler is expected to write the next number into nsargs.Compte. The result is
			// null when no handler is attached or the handler left it unset.
			if (this._onDemandeCompteSuivant != null)
			{
				NaviguerSurCompteEventArgs nsargs = new NaviguerSurCompteEventArgs();
				this._onDemandeCompteSuivant(this, nsargs);

				numeroCompte = nsargs.Compte;
			}
			return numeroCompte;
		}
		/// <summary>
		/// Récupérer le compte précédent en cours dans la liste
		/// </summary>
		/// <returns>Numéro du compte en cours</returns>
		internal string DonnerComptePrecedent()
		{
			// Same pattern as DonnerCompteSuivant, through the previous-account handler.
			string numeroCompte = null;
			if (this._onDemandeComptePrecedent != null)
			{
				NaviguerSurCompteEventArgs nsargs = new NaviguerSurCompteEventArgs();
				this._onDemandeComptePrecedent(this, nsargs);

				numeroCompte = nsargs.Compte;
			}
			return numeroCompte;
		}
		/// <summary>
		/// Naviguer sur un compte spécifique
		/// </summary>
		/// <param name="compte">Compte sur lequel aller</param>
		internal void NaviguerSurCompte(string compte)
		{
			if (this._onDemandeNavigationSurUnElement != null)
			{
				// A null or empty number is ignored and no navigation is requested.
				if (!string.IsNullOrEmpty(compte))
				{
					NaviguerSurCompteEventArgs nsargs = new NaviguerSurCompteEventArgs();
					nsargs.Compte = compte;
					this._onDemandeNavigationSurUnElement(this, nsargs);
				}
			}
		}
	}
}
