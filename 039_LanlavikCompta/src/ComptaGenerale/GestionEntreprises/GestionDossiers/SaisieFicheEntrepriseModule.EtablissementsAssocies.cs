/*
 * Loads the company record into the entry module and keeps its establishments, associates,
 * partners and images in step with it. Manager_FirstExecuted loads the company from the service
 * and streams its logos. It converts the data into the current item, sets which identification
 * fields can be edited, applies the images through CompleterEntrepriseImage, and keeps a few
 * values as they were at load time. The other handlers run later on user actions. They copy
 * company data into flagged establishments, veto associate deletions, build partner deletion
 * messages and recompute tax-group visibility.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Client;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.EInvoicing.UIEntities;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
	public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
	{
		#region Méthodes privées

		/// <summary>
		/// For every establishment whose correspondence address type is Associe, copies the address
		/// of the associate whose Id equals IdAssocieAdresseCorrespondance. When no associate
		/// matches, FirstOrDefault hands null to the copy. An establishment with no type set is
		/// compared through the enum's default value.
		/// </summary>
		private void MiseAJourAdresseCorrespondanceEtablissement()
		{
			foreach (var etablissement in
					 CurrentItem.ListeEtablissement.Where(
						 etab => etab.TypeAdresseCorrespondance.GetValueOrDefault() == TypeAdresseCorrespondance.Associe))
			{
				etablissement.RecopieDonneesAdresseCorrespondanceAssocie(
					CurrentItem.ListeAssocie.FirstOrDefault(a => object.Equals(a.Id, etablissement.IdAssocieAdresseCorrespondance)));
			}
		}

		/// <summary>
		/// Principal establishments receive the registration data, and head-office establishments
		/// receive the company contact details. An establishment flagged as both gets both copies,
		/// and each one gets the company Siren.
		/// </summary>
		internal void MettreAJourEtablissementsSiegesSociaux<TEntity>(ViewBase<TEntity> entityView) where TEntity : class
		{
			foreach (var etablissementEntreprise in CurrentItem.ListeEtablissement.Where(etab => etab.EstPrincipal.GetValueOrDefault()))
			{
				etablissementEntreprise.RecopieDonneesImmatriculation(CurrentItem);
				// Assigned after RecopieDonneesImmatriculation, so this Siren wins if that copy
				// also writes one.
				etablissementEntreprise.Siren = CurrentItem.Immatriculation.Siren;
			}

			foreach (var etablissementEntreprise in CurrentItem.ListeEtablissement.Where(etab => etab.EstSiegeSocial.GetValueOrDefault()))
			{
				etablissementEntreprise.RecopieDonneesCoordonneesEnreprise(CurrentItem);
				etablissementEntreprise.Siren = CurrentItem.Immatriculation.Siren;
			}

			// Calls BeginEdit only when the view is not already editing, so the view is left in
			// edit mode after the copies either way.
			if (!entityView.IsEditing)
			{
				entityView.BeginEdit();
			}
		}

		private void CategorieRevenuProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, string> e)
		{
			CurrentItem.Fiscalite.ActivationIntegrationFiscaleVisibility =
				FicheEntrepriseRules.EstVisiblePourActivationIntegrationFiscale(CurrentEntity.Identification.TypeEntreprise, e.CurrentValue)
					? Visibility.Visible
					: Visibility.Collapsed;
		}

		/// <summary>
		/// Only raises the focus event; the addition itself is never cancelled here.
		/// </summary>
		private void ListeAssocieProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<AssocieUIView> e)
		{
			PositionnerFocusAjouterAssocierEvent?.Invoke(this, EventArgs.Empty);
		}
		public event EventHandler PositionnerFocusAjouterAssocierEvent;

		private void ListeAssocieProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<AssocieUIView> e)
		{
			// A failed check cancels the whole deletion batch, including associates that could
			// have been removed on their own.
			if (!CheckBusinessResult(VerifierSupprAssocieAutorisee(this, e.DeleteItems.ToList())))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Every platform info view gets its own resource object and an internal processing object
		/// bound to this module when it is initialized.
		/// </summary>
		private void PlateformeInfosEntrepriseUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView> e)
		{
			e.EntityView.PlateformeInfosEntrepriseRessources = new PlateformeInfosEntrepriseRessourcesCO();
			e.EntityView.TraitementInternePlateformeInfosEntreprise = new TraitementInternePlateformeInfosEntrepriseCO(this);
		}

		#endregion

		#region Methodes surchargees
		public override void OnInitialized()
		{
			// The manager is moved to its first element only after base initialization has run.
			base.OnInitialized();
			// On se place en premier élément
			Manager.MoveCurrentToFirst();
		}

		#endregion

		#region Propriétés

		public int PartenaireSelectedCount
		{
			// Yields 0 when there is no current item, partner list or selection. It is recomputed
			// on each read and announced from ListePartenaire_SelectionChanged.
			get { return CurrentItem?.ListePartenaire?.SelectedItems?.Count ?? 0; }
		}

		public ArbreFicheEntreprise Arbre { get; set; }

		/// <summary>
		/// Gives Update when the partner entry feature right is granted, and ReadOnly otherwise. It
		/// is evaluated on every read, with nothing cached.
		/// </summary>
		public RightType DroitSaisiePartenaire
		{
			get
			{
				return (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Parametres.SaisiePartenaires) ?
					RightType.Update : RightType.ReadOnly);
			}
		}
		#endregion

		#region Event handlers

		private void ListePartenaire_SelectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// The count is computed, so this explicit notification is what refreshes bindings when
			// the selection changes.
			RaisePropertyChanged("PartenaireSelectedCount");
		}

		private void ListePartenaireProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<PartenaireEntrepriseUIView> e)
		{
			e.Message = ObtenirMessageSuppressionPartenaires(e.DeleteItems, e.Message);
		}

		/// <summary>
		/// Picks the confirmation text by how many partners are being deleted. One partner gives a
		/// message carrying its code and full name. Three partners give the generic plural message.
		/// An empty sequence gives back messageDefaut unchanged.
		/// </summary>
		private static string ObtenirMessageSuppressionPartenaires(IEnumerable<PartenaireEntrepriseUIView> partenairesASupprimer, string messageDefaut)
		{
			if (partenairesASupprimer.HasElement() && partenairesASupprimer.HasOnlyOneElement())
			{
				return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.EntreprisePartenaireControl.MsgSuppressionPartenaire",
					partenairesASupprimer.ElementAt(0).Identification.Code, partenairesASupprimer.ElementAt(0).Identification.NomComplet);
			}

			// HasElement must be repeated here so that an empty sequence falls through to the
			// default message rather than the plural one.
			if (partenairesASupprimer.HasElement() && !partenairesASupprimer.HasOnlyOneElement())
            {
				return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.EntreprisePartenaireControl.MsgSuppressionPartenaires");
			}
			else
			{
				return messageDefaut;
			}
		}


		/// <summary>
		/// Manager_FirstExecuted
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">ExecutedEventArgs</param>
		private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
		{
			// Chargement de l'entreprise :
			var result = ServiceProviderHelper<IFicheEntrepriseService>.Instance.ChargerEntreprise(EntreeComptaUIContext.GetContext(this).IdEntreprise, EntreeComptaUIContext.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
			// A failed load marks the module critical and skips all population; the lines after
			// this if/else still run, and skip what needs CurrentEntity or CurrentItem when none
			// is loaded.
			if (!CheckBusinessResult(result))
			{
				// On a failed load nothing is converted. The later steps guard on CurrentItem or
				// CurrentEntity before touching them.
				IsCriticalState = true;
			}
			else if (result.Value == null)
			{
				// No company exists yet: a new item is added and all three identification areas
				// are opened for update.
				Manager.Add();
				MettreAJourAccessibiliteIdentification(CurrentItem, RightType.Update, RightType.Update, RightType.Update);
			}
			else
			{
				// Kept in fields of the module for use outside this method.
				_etablissement = result.Value.EtablissementCFGIP;
				_mentionsLegales = result.Value.EntrepriseCFGIP.Description.MentionsLegales;

				// The service is released in the finally block even if reading the stream or
				// converting the data throws.
				ITiersLogoStreamingService logoService = ServiceProviderHelper<ITiersLogoStreamingService>.Instance;
				try
				{
					// service renvoyant les logos au format stream
					ParametreLireLogosTiersStreaming parametres = new ParametreLireLogosTiersStreaming() { IdTiers = result.Value.Id };
					using (LogosTiersStreaming streaming = logoService.LireLogosTiers(parametres))
					{
						if (CheckBusinessResult(streaming.Br))
						{
							// objet contenant les logos
							var logosTiers = (LogosTiers)new DataContractSerializer(typeof(LogosTiers)).ReadObject(streaming.Stream);

							// The online-documents preference is read only when the logos loaded,
							// and it is passed into the conversion.
							var visuelEnLigne = RecupererPreferenceEstDocumentEnLigne();

							CurrentEntity = EntrepriseTransformationHelper.ConvertitEntrepriseVersEntrepriseUI(result.Value, logosTiers, visuelEnLigne);
						} // CheckBusinessResult(streaming.Br)
					} // using (LogosTiersStreaming)
				} // try
				finally
				{
					ServiceStreamingHelper.LibererServiceStreaming(logoService);
				}

				// Identification stays editable only for a Societe with no legal category, and
				// registration only while the Siret is empty. For example, a Societe with an empty
				// category gets Update, while a Societe with a category, or any other type, gets
				// ReadOnly. The third area is always ReadOnly for a loaded company.
				var droitIdentification = CurrentItem.Identification.TypeEntreprise == TypeDenomination.Societe && string.IsNullOrEmpty(CurrentItem.Identification.CategorieJuridique) ? RightType.Update : RightType.ReadOnly;
				var droitImmatriculation = string.IsNullOrEmpty(CurrentItem.Immatriculation.Siret) ? RightType.Update : RightType.ReadOnly;
				MettreAJourAccessibiliteIdentification(CurrentItem, droitIdentification, droitImmatriculation, RightType.ReadOnly);
				// An image failure is reported but does not stop the node and visibility updates
				// that follow.
				CheckBusinessResult(CompleterEntrepriseImage(CurrentItem.Images));

			}

			// These node updates run after every outcome of the load, including the critical one.
			ChangerLibelleNoeudAssocieIndividu();
			ChangerIconeNoeud();
			// Subscribes so that PartenaireSelectedCount follows the selection. The null checks
			// cover a failed load.
			if (CurrentItem?.ListePartenaire != null)
			{
				CurrentItem.ListePartenaire.SelectionChanged += ListePartenaire_SelectionChanged;
			}
			if (CurrentEntity != null)
			{
				// Load-time values held in fields. A missing Achat block leaves the
				// synchronisation value null.
				_liaisonElreNexEtatOriginal = CurrentEntity.Comptabilite.EstDossierLieElreNex;
				_facturationElectroniqueClientOriginal = CurrentEntity.Comptabilite.TypeFacturationElectroniqueClient;
				_avecSynchronisationAutomatiqueOriginal = CurrentEntity.PlateformeInfosEntreprise.PlateformeInfosEntreprise.Achat?.AvecSynchronisationAutomatique;
			}

			if (CurrentItem != null)
			{
				// The guard is on CurrentItem while the rule reads CurrentEntity, whose company
				// type and revenue category feed EstVisiblePourActivationIntegrationFiscale.
				CurrentItem.Fiscalite.ActivationIntegrationFiscaleVisibility =
					FicheEntrepriseRules.EstVisiblePourActivationIntegrationFiscale(CurrentEntity.Identification.TypeEntreprise, CurrentEntity.Fiscalite.CategorieRevenu)
						? Visibility.Visible
						: Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Returns true only when the synthesis loads, has a value and DocumentsEnLigne is true. A
		/// failed load, a null value or an unset flag all give false.
		/// </summary>
		private bool RecupererPreferenceEstDocumentEnLigne()
		{
			BusinessResult<CO_PrefGenerale> result = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);

			var estDocumentEnLigne = false;
			if (CheckBusinessResult(result))
			{
				if (result.Value != null)
				{
					estDocumentEnLigne = result.Value.DocumentsEnLigne.HasValue && result.Value.DocumentsEnLigne.Value;
				}
			}
			return estDocumentEnLigne;
		}

		/// <summary>
		/// Applies the present images in a fixed order: Logo, VisuelEntreprise, Filigrane, then
		/// Image1 to Image3. Each step runs only while the merged result is still a success. If
		/// Logo succeeds and Filigrane fails, Image1 to Image3 are skipped. A null image is skipped
		/// without affecting the result.
		/// </summary>
		public BusinessResult CompleterEntrepriseImage(LogosTiersView logosTiersView)
		{
			// Typed as BusinessResult<bool> but returned as BusinessResult; its Value is never set
			// here, and only the merged messages and success state matter.
			var BResult = new BusinessResult<bool>();

			if (logosTiersView.Logo != null)
			{
				BusinessResult BResultLogoTiers;
				// Each image's bytes are copied into a new MemoryStream before
				// MiseAJourVisuelImage reads them.
				MiseAJourVisuelImage(new MemoryStream(logosTiersView.Logo.ToArray()), Lanlavik.CFGIP.General.Tiers.TypeLogoTiers.Logo, out BResultLogoTiers);
				BResult.Merge(BResultLogoTiers);
			}
			if (BResult.IsSuccess)
			{
				if (logosTiersView.VisuelEntreprise != null)
				{
					BusinessResult BResultVisuelEntreprise;
					MiseAJourVisuelImage(new MemoryStream(logosTiersView.VisuelEntreprise.ToArray()), Lanlavik.CFGIP.General.Tiers.TypeLogoTiers.VisuelEntreprise, out BResultVisuelEntreprise);
					BResult.Merge(BResultVisuelEntreprise);
				}
			}
			if (BResult.IsSuccess)
			{
				if (logosTiersView.Filigrane != null)
				{
					BusinessResult BResultFiligrane;
					MiseAJourVisuelImage(new MemoryStream(logosTiersView.Filigrane.ToArray()), Lanlavik.CFGIP.General.Tiers.TypeLogoTiers.Filigrane, out BResultFiligrane);
					BResult.Merge(BResultFiligrane);
				}
			}
			if (BResult.IsSuccess)
			{
				if (logosTiersView.Image1 != null)
				{
					BusinessResult BResultImage1;
					MiseAJourVisuelImage(new MemoryStream(logosTiersView.Image1.ToArray()), Lanlavik.CFGIP.General.Tiers.TypeLogoTiers.Image1, out BResultImage1);
					BResult.Merge(BResultImage1);
				}
			}
			if (BResult.IsSuccess)
			{
				if (logosTiersView.Image2 != null)
				{
					BusinessResult BResultImage2;
					MiseAJourVisuelImage(new MemoryStream(logosTiersView.Image2.ToArray()), Lanlavik.CFGIP.General.Tiers.TypeLogoTiers.Image2, out BResultImage2);
					BResult.Merge(BResultImage2);
				}
			}
			if (BResult.IsSuccess)
			{
				if (logosTiersView.Image3 != null)
				{
					BusinessResult BResultImage3;
					MiseAJourVisuelImage(new MemoryStream(logosTiersView.Image3.ToArray()), Lanlavik.CFGIP.General.Tiers.TypeLogoTiers.Image3, out BResultImage3);
					BResult.Merge(BResultImage3);
				}
			}
			// The result holds all merges up to the first failure.
			return BResult;
		}
		#endregion


	}
}
