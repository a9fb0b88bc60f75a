/*
 * Provides a lookup over third parties (tiers) whose rows come from TiersInfosListeDataProvider.
 * The rows are filtered by the lookup parameters and the current company, then sorted by
 * SaisieTiersUIRules. The reference-list ("etalon") side of the base lookup is disabled: its
 * overrides return an empty list, false or null. CreerFiltreTiersListe builds the filter that both
 * LoadEntities and TiersLookupModule.KeyToEntity use, so a list load and a lookup by key apply the
 * same criteria. A lazily created NotificationManager invalidates the provider cache when it is
 * asked to process received messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Listes
{
	public abstract class

		TiersLookupModuleBase<TSelf,TKey>

		: EtalonLookupModuleBase<TSelf, TiersInfosListe, TiersInfosListeView, TiersInfosListe,TKey, TiersLookupParams>, INotificationModule


	
		
		where TSelf : EtalonLookupModuleBase<TSelf, TiersInfosListe, TiersInfosListeView, TiersInfosListe,TKey, TiersLookupParams>, new()

	{

		private NotificationManager _notificationManager;

		

		#region Constructeurs

		protected TiersLookupModuleBase()
			: base()
		{
			// Reading the property here creates the manager during construction, so every instance
			// is subscribed from the start. The handler only clears the provider cache.
			NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
		}

		#endregion

		protected override Guid DossierCourantId =>
			UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;

		

		#region Méthodes

		protected override IEnumerable<TiersInfosListe> LoadEtalonEntities()
		{
			// With no reference entries, the reference-side search and creation overrides below
			// are never fed real data.
			return new List<TiersInfosListe>();
		}

		protected override bool EstPossibleCreerAutoDepuisEtalon()
		{
			return false;
		}

		public override object CreateParams()
		{
			// By default the lookup accepts every role and lets the user change the role.
			return new TiersLookupParams
			{
				RoleTiers = EnumRoleTiers.Tous,
				EstSelectionRoleTiersPossible = true
			};
		}

		protected override BusinessResult<TiersInfosListe> RechercherElementDansEtalon(string cle, bool estContexteCreation)
		{
			return null;
		}

		protected override TiersInfosListeView RechercherElementDansEntreprise(TiersInfosListe entiteEtalon)
		{
			return null;
		}

		protected override BusinessResult<Guid?> CreerElementDepuisEtalon(TiersInfosListe entiteEtalon, List<Guid> listeIdExosOuverts)
		{
			return null;
		}

		protected override TiersInfosListe ChargerEntityCreeEnAuto(Guid id)
		{
			return null;
		}

		protected override TiersInfosListe InitialiserElementFictifDepuisEtalon(TiersInfosListe etalonEntity)
		{
			return null;
		}

		protected override string EtalonEntityToText(TiersInfosListe etalonEntity)
		{
			return etalonEntity?.CodeTiers;
		}

		protected override IEnumerable<TiersInfosListe> LoadEntities()
		{
			IEnumerable<TiersInfosListe> liste = new List<TiersInfosListe>();

			FiltreTiersListe filtre = CreerFiltreTiersListe();

			BusinessResult<IEnumerable<TiersInfosListe>> resultatChargementTiers;

			resultatChargementTiers = TiersInfosListeDataProvider.ObtenirListeTiersInfosListe(filtre);

			// When the result is not a success, the empty list created above is returned.
			CheckBusinessResult(resultatChargementTiers);

			if (resultatChargementTiers.IsSuccess)
			{
				// The provider's rows are materialised with ToList and then ordered by the shared
				// UI rule before display.
				liste = SaisieTiersUIRules.TrierListeTiersInfos(resultatChargementTiers.Value.ToList());
			}

			return liste;
		}

		protected override string ViewToText(TiersInfosListeView view)
		{
			return view?.Entity?.CodeTiers;
		}

		#endregion

		#region Propriétés

		protected TiersInfosListeDataProvider TiersInfosListeDataProvider => InstanceFor(TiersInfosListeDataProvider.Description);

		protected CompteDataProvider CompteDataProvider => InstanceFor(CompteDataProvider.Description);

		#endregion

		#region Private Methods

		/// <summary>
		/// Méthode permettant de créer un Filtre Tiers qui sera utilisé par le Data.
		/// </summary>
		protected FiltreTiersListe CreerFiltreTiersListe()
		{
			// Mode flags: in Partenaire mode, both EstVersionIndividuelle and
			// UniquementTiersDuPerimetreDossier are true. In Prestataire mode, both are false. In
			// any other mode, only EstVersionIndividuelle is true.
			FiltreTiersListe filtre = new FiltreTiersListe
			{
				Code = Params.Entity.Code,
				CodePostal = Params.Entity.CodePostal,
				Commune = Params.Entity.Commune,
				Nom = Params.Entity.Nom,
				RecupererTiersMasques = Params.Entity.AfficherTiersMasques,
				RoleTiers = Params.Entity.RoleTiers,
				Telephone = Params.Entity.Telephone,
				EntrepriseId = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdEntreprise,
				EstVersionIndividuelle = ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Prestataire,
				UniquementTiersDuPerimetreDossier = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Partenaire,
			};

			var contextDossierCourant = InstanceFor(ContextDossierCourant.Description);
			// The account is looked up in the current dossier under the default exercise of the
			// current dossier context, using the CompteId from the lookup parameters.
			BusinessResult<Compte> resultatCompte = CompteDataProvider.ChargerCompteParId(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, contextDossierCourant.ExerciceParDefaut.Id, Params.Entity.CompteId);

			// Because && short-circuits, Value is read only after CheckBusinessResult returns
			// true. If the check fails or no account is found, the filter carries no account
			// criterion.
			if (
				CheckBusinessResult(resultatCompte) &&
				resultatCompte.Value != null)
			{
				filtre.Compte = resultatCompte.Value.CompteInfosBase.Compte;
			}

			return filtre;
		}

		public void TraiterMessagesRecus()
		{
			// This is the INotificationModule entry point, and it hands processing over to the
			// manager.
			NotificationManager.TraiterMessages();
		}

		public NotificationManager NotificationManager
		{
			get
			{
				if (_notificationManager == null)
				{
					_notificationManager = new NotificationManager();

					// The manager listens only to DefinitionStructure messages, so other message
					// types never trigger cache invalidation.
					_notificationManager.TypesMessageAEcouter = TypeMessageNotification.DefinitionStructure;
				}

				return _notificationManager;
			}
		}

		private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
		{
			// Invalidating the cache makes the next LoadEntities or KeyToEntity call fetch fresh
			// rows instead of reusing cached ones.
			TiersInfosListeDataProvider.InvaliderCache();
		}

		#endregion
	}

	public class TiersLookupModule : TiersLookupModuleBase<TiersLookupModule, Guid>
	{
		#region Méthodes

		protected override TiersInfosListe KeyToEntity(Guid key)
		{
			FiltreTiersListe filtre = CreerFiltreTiersListe();
			// The key is resolved against the same filter as the list, so the lookup by key
			// applies the same criteria as the list.
			BusinessResult<TiersInfosListe> resultatTiers = TiersInfosListeDataProvider.ObtenirTiersInfosListe(key, filtre);
			CheckBusinessResult(resultatTiers);
			// Returns null when the call fails or finds no row, in which case the key maps to no
			// entity.
			if (resultatTiers.IsSuccess && resultatTiers.Value != null)
			{
				return resultatTiers.Value;
			}

			return null;
		}

		protected override Guid EntityToKey(TiersInfosListe entity)
		{
			// The key is the Guid Id, which is the value KeyToEntity resolves back into an entity.
			return entity.Id;
		}

		#endregion
	}
}
