/*
 * Lists the files exchanged with a platform for the current dossier, filtered by deposit date
 * range and file state, and lets the user move selected files back to "to retrieve" or mark them
 * obsolete. Any change to a filter field shows the "filter being modified" notification.
 * AppliquerFiltre validates the filter before handing over to the base class.
 * ChargerDonneesInterne builds a ParamListeFichierDossier from the UI context, the filter and the
 * dossier's platform settings, then wraps each returned file in a FichierUI. Both commands go
 * through TrierEtModifierListe, which updates each eligible file locally and then sends it through
 * ModifierFichier. Loading and modifying pick the trust key and domain by the same
 * application-mode rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.ConsultationFichier;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
	/// <summary>
	/// List module over FichierUI rows, with FiltreFichierUI as its filter entity.
	/// </summary>
	public class ConsultationFichierSynchroModule : COListAvecFiltreModule<FichierUI, FichierUIView, FiltreFichierUI, FiltreFichierUIView>
    {

		#region Variables privées

		/// <summary>
		/// Handed to the platform list request in ChargerDonneesInterne.
		/// </summary>
		protected INotificationProgression notificationProgression;
		
		#endregion
        
		/// <summary>
		/// Registers AnnulerRecupCommand with its static execute handler and an empty gesture
		/// array, so no keyboard shortcut triggers it.
		/// </summary>
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<FichierUI>>.ViewCommandProperty<ConsultationFichierSynchroModule> AnnulerRecupCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<FichierUI>>.ViewCommandProperty<ConsultationFichierSynchroModule>("AnnulerRecupCommand", new EventHandler<Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationFichierSynchroModule>>(ConsultationFichierSynchroModule.AnnulerRecupCommandProperty_Execute), new Lanlavik.Windows.Input.IExtendedInputGesture[0]);
		/// <summary>
		/// Registers MarquerObsoleteCommand the same way, with no input gestures.
		/// </summary>
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<FichierUI>>.ViewCommandProperty<ConsultationFichierSynchroModule> MarquerObsoleteCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<FichierUI>>.ViewCommandProperty<ConsultationFichierSynchroModule>("MarquerObsoleteCommand", new EventHandler<Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationFichierSynchroModule>>(ConsultationFichierSynchroModule.MarquerObsoleteCommandProperty_Execute), new Lanlavik.Windows.Input.IExtendedInputGesture[0]);
        
		#region Constructeur

        public ConsultationFichierSynchroModule()
		{
			
			// Each of the six filter fields is wired to a handler that only shows the
			// filter-modified notification, so editing a filter never reloads the list by itself.
			FiltreFichierUIView.DateDebutProperty.Changed += DateDebutProperty_Changed;
            FiltreFichierUIView.DateFinProperty.Changed += DateFinProperty_Changed;
            FiltreFichierUIView.EstActifProperty.Changed += EstActifProperty_Changed;
            FiltreFichierUIView.EstObsoleteProperty.Changed += EstObsoleteProperty_Changed;
            FiltreFichierUIView.EstRecupereProperty.Changed += EstRecupereProperty_Changed;
            FiltreFichierUIView.EstSupprimeProperty.Changed += EstSupprimeProperty_Changed;
            
        }
        
		#endregion

		#region Méthodes

		public override void OnInitialized()
		{
			base.OnInitialized();
			// Shown right after initialisation so the user must apply a filter before any list is
			// displayed.
			this.AfficherNotificationFiltreEnModification();
		}

		#region Redéfinition 

		protected override TypeMessageNotification TypesMessageAEcouter
		{
			get
			{
				return default(TypeMessageNotification);
			}
		}

		/// <summary>
		/// Demande le chargement des données de cette Vue.
		/// </summary>
		protected override void ChargerDonneesInterne()
		{
			// A new platform client is created for each load.
			var fournisseurDonneesFichier = new FournisseurDonneesEchangePlateformeClient();
			var param = ConstruireParametreChargementListeFichier();

			var br = fournisseurDonneesFichier.ObtenirListeFichierAReceptionner(param, this.notificationProgression);
			// Rows are only replaced when the call succeeds and returns a value; otherwise the
			// current rows stay and the notification is raised again.
			if (CheckBusinessResult(br) && br.Value != null)
			{
				var listeFichierUI = new List<FichierUI>();
				foreach (var fichier in br.Value)
				{
					var fichierUi = new FichierUI();
					fichierUi.Fichier = fichier;

					// Files without history keep empty last-retrieval fields.
					if (fichier.ListeHistorique != null && fichier.ListeHistorique.Count != 0)
					{
						// The most recent history entry by DateEnvoi supplies the last retrieval
						// date, domain and user name shown on the row.
						var derniereFichier = fichier.ListeHistorique.OrderByDescending(t => t.DateEnvoi).FirstOrDefault();
						if (derniereFichier != null)
						{
							fichierUi.DateDerniereRecuperation = derniereFichier.DateEnvoi;
							fichierUi.DomaineDernierRecuperateur = derniereFichier.DomaineUtilisateurId;
							fichierUi.NomDernierRecuperateur = derniereFichier.NomUtilisateur;
						}
					}

					listeFichierUI.Add(fichierUi);
				}
				// Replaces the whole list and selects the first row.
				CurrentEntities.LoadFrom(listeFichierUI);
				CurrentItems.MoveCurrentToFirst();
			}
			else
			{
				this.AfficherNotificationFiltreEnModification();
			}

		}

		/// <summary>
		/// Construit l'objet contenant les paramètres nécessaires au chargement de la liste des fichiers à importer.
		/// </summary>
		/// <returns>Paramètre de chargement des fichiers à importer.</returns>
		private ParamListeFichierDossier ConstruireParametreChargementListeFichier()
		{
			var param = new ParamListeFichierDossier();
			param.DomaineAppelantId = EntreeComptaUIContext.DefaultContext.IdDomaine;
			param.DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine;
			param.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
			param.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
			// DateDepotMini is the start date exactly as entered; a null start leaves the lower
			// bound open.
			param.DateDepotMini = this.Filtres.DateDebut;
			//On veut prendre jusqu'à la date de fin incluse
			param.DateDepotMaxi = this.Filtres.DateFin != null ? this.Filtres.DateFin.Value.AddDays(1).AddSeconds(-1) : this.Filtres.DateFin;

			// ChargerDonneesInterne reads ListeHistorique from the results. The paging values are
			// fixed here and are not taken from the filter.
			param.Historique = true;
			param.Page = 0;
			param.NombreMaxiDePage = 10;


			// The dossier's platform settings are loaded on every call, so the trust key always
			// reflects the current settings.
			var paramDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerParamDossierPlateforme(EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.DossierId);

			ValoriserParamDossierPlateforme(param, paramDossier);

			// Only these three flow types are requested, whatever the filter holds.
			param.TypesFluxFichier = new List<TypeFluxFichier>() { TypeFluxFichier.Sae, TypeFluxFichier.Ecritures, TypeFluxFichier.Structure };
			ValoriserFiltresEtatFichier(param);


			return param;
		}

		private void ValoriserFiltresEtatFichier(ParamListeFichierDossier param)
		{
			// The list is rebuilt on each call. A null flag counts as unchecked, so the default
			// filter yields ARecuperer and Recupere.
			param.EtatsFichier = new List<EtatFichier>();

			if (Filtres.EstActif.GetValueOrDefault())
			{
				param.EtatsFichier.Add(EtatFichier.ARecuperer);
			}
			if (Filtres.EstObsolete.GetValueOrDefault())
			{
				param.EtatsFichier.Add(EtatFichier.Obsolete);
			}
			if (Filtres.EstRecupere.GetValueOrDefault())
			{
				param.EtatsFichier.Add(EtatFichier.Recupere);
			}
			if (Filtres.EstSupprime.GetValueOrDefault())
			{
				param.EtatsFichier.Add(EtatFichier.Supprime);
			}
		}

        private void ValoriserParamDossierPlateforme(ParamListeFichierDossier param, BusinessResult<DossierParamPlateformeIntermediation> brParam)
        {
			// If loading the settings failed or returned no value, the parameter keeps the
			// caller's domain and gets no trust key.
			if (CheckBusinessResult(brParam))
			{
				if (brParam.Value != null)
				{
				
					string cleConfiance;
					// Outside BELLATRO mode the dossier's own trust key is used and DomaineId is
					// left untouched.
					if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ModeBELLATRO)
					{
						cleConfiance = brParam.Value.CleConfiancePrestataire;
						// In BELLATRO mode the provider key and, when one is set, the provider domain
						// are used. Otherwise the caller's own domain set in
						// ConstruireParametreChargementListeFichier is kept.
						param.DomaineId = brParam.Value.DomainePrestataireId ?? param.DomaineId;
					}
					else
					{
						cleConfiance = brParam.Value.CleConfiance;
					}
					param.CleConfiance = cleConfiance;

				}
			}
		}

		protected override void AppliquerFiltre()
        {
			var br = new BusinessResult();
			// Rejects a filter with all four state flags set to false, since the request would
			// then ask for no state.
			if (this.Filtres.EstActif ==false && this.Filtres.EstObsolete==false && this.Filtres.EstRecupere ==false && this.Filtres.EstSupprime==false)
			{
				br.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString($"{nameof(ComptaGenerale)}.{nameof(Echanges)}.{nameof(Plateforme)}.{nameof(EchangesFichiers)}.{nameof(ConsultationFichierSynchroForm)}.EtatObligatoire"));
			}
			// The date order is checked only when both bounds are set. Equal dates are accepted,
			// because Compare returns 0 for them.
			if (this.Filtres.DateDebut != null && this.Filtres.DateFin != null)
			{
				if (DateTime.Compare(this.Filtres.DateDebut.Value, this.Filtres.DateFin.Value) > 0)
				{
					br.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString($"{nameof(ComptaGenerale)}.{nameof(Echanges)}.{nameof(Plateforme)}.{nameof(EchangesFichiers)}.{nameof(ConsultationFichierSynchroForm)}.DateDebutPosterieure"));
				}
			}

			// Both errors may be gathered and reported together, and the base filter runs only
			// when none was added.
			if (CheckBusinessResult(br))
			{
				base.AppliquerFiltre();
			}
        }

		/// <summary>
		/// Crée l'entité "filtre des donnees" de cette vue
		/// </summary>
		/// <returns></returns>
		protected override FiltreFichierUI CreerFiltreEntity()
		{
            // Initial filter: no date bounds, showing files to retrieve and files already
            // retrieved.
            return new FiltreFichierUI
            {
                DateDebut = null,
                DateFin = null,
                EstActif = true,
                EstObsolete = false,
                EstRecupere = true,
                EstSupprime = false
            };
		}

		/// <summary>
		/// Retourne la chaine client permettant d'identifier la fenetre
		/// </summary>
		/// <returns></returns>
		protected override string ObtenirCodeFenetre()
		{
			return CstVueCodeFenetre.ConsultationRecuperationFichiersSynhcronises;
		}
		
		#endregion
		
		#region Propriétés

		#region Commandes de ViewCommand
		
		public ViewCommand AnnulerRecupCommand
		{
			get
			{
				// Reads the command instance bound to AnnulerRecupCommandProperty for this view.
				return GetValue(AnnulerRecupCommandProperty);
			}
		}
        
		private static void AnnulerRecupCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationFichierSynchroModule> e)
        {
			// Moves the selected files back to ARecuperer, then reports any gathered errors on the
			// view.
			BusinessResult br = TrierEtModifierListe(e.EntityView, EtatFichier.ARecuperer);
	        e.EntityView.CheckBusinessResult(br);
        }

		
		public ViewCommand MarquerObsoleteCommand
		{
			get
			{
				return GetValue(MarquerObsoleteCommandProperty);
			}
		}
        
		private static void MarquerObsoleteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationFichierSynchroModule> e)
        {
			// Same flow as above, with Obsolete as the target state.
			BusinessResult br = TrierEtModifierListe(e.EntityView, EtatFichier.Obsolete);
			e.EntityView.CheckBusinessResult(br);
        }

        private static BusinessResult TrierEtModifierListe(ConsultationFichierSynchroModule entityView, EtatFichier etat)
        {
			var br = new BusinessResult();
			
			// Loaded once per command and shared by every ModifierFichier call in the loop below.
			var paramDossierDb = ServiceProviderHelper<IDossierService>.Instance.ChargerParamDossierPlateforme(EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.DossierId);
			if (!paramDossierDb.IsSuccess)
			{
				entityView.CheckBusinessResult(paramDossierDb);
			}
			
			
			// Only files that are Obsolete or Recupere move to ARecuperer. Supprime files add an
			// error naming the file, and files already in ARecuperer are passed over without a
			// message.
			if (etat.Equals(EtatFichier.ARecuperer))
			{

				foreach (FichierUIView fichierView in entityView.CurrentItems.SelectedItems)
				{
					if (fichierView.Fichier.Description.Etat.Equals(EtatFichier.Obsolete) || fichierView.Fichier.Description.Etat.Equals(EtatFichier.Recupere))
					{
						// The local state is edited before the platform call, so the row shows the
						// new state even while the call is still to come.
						fichierView.Fichier.Description.BeginEdit();
						fichierView.Fichier.Description.Etat = EtatFichier.ARecuperer;
                        fichierView.Fichier.Description.EndEdit();
						// The target state sent is the command's etat, which here equals the value
						// just set locally.
						var brModification = entityView.ModifierFichier(etat, fichierView.Fichier.Entity, paramDossierDb.Value);
						br.Merge(brModification);
						// Stops at the first failed platform call. Files processed earlier have
						// already been sent, and the files after it are left unchanged.
						if (!brModification.IsSuccess)
						{
							break;
						}
						
					}
					else if (fichierView.Fichier.Description.Etat.Equals(EtatFichier.Supprime))
					{
						// The file name is passed as the argument of the message, so the user can
						// see which selected file was refused.
						br.AddError(COBusinessErrorKinds.DonneeIncorrecte, $"{nameof(ComptaGenerale)}.{nameof(Echanges)}.{nameof(Plateforme)}.{nameof(EchangesFichiers)}.{nameof(ConsultationFichierSynchroForm)}.{"ModificationImpossibleEtatSupprime"}", fichierView.Fichier.Description.Nom);
					}
						
					
				}
			}
			else if (etat.Equals(EtatFichier.Obsolete))
			{
				// Only files currently in ARecuperer can be marked obsolete. Supprime files add
				// the same error, and every other state is passed over.
				foreach (FichierUIView fichierView in entityView.CurrentItems.SelectedItems)
				{
					if (fichierView.Fichier.Description.Etat.Equals(EtatFichier.ARecuperer))
					{

						fichierView.Fichier.Description.BeginEdit();	
						fichierView.Fichier.Description.Etat = EtatFichier.Obsolete;
                        fichierView.Fichier.Description.EndEdit();
						// If this call fails the loop stops, but the row keeps the Obsolete state
						// set just above.
						var brModification = entityView.ModifierFichier(etat, fichierView.Fichier.Entity, paramDossierDb.Value);
						br.Merge(brModification);
						if (!brModification.IsSuccess)
						{
							break;
						}
						
					}
					else if (fichierView.Fichier.Description.Etat.Equals(EtatFichier.Supprime))
					{
						br.AddError(COBusinessErrorKinds.DonneeIncorrecte, $"{nameof(ComptaGenerale)}.{nameof(Echanges)}.{nameof(Plateforme)}.{nameof(EchangesFichiers)}.{nameof(ConsultationFichierSynchroForm)}.{"ModificationImpossibleEtatSupprime"}", fichierView.Fichier.Description.Nom);
					}
						
					
				}
			}
			// Closes the edit on the view once every selected file has been handled.
			entityView.EndEdit();
			return br;
		}

        /// <summary>
        /// Sends the new state of a single file to the platform on behalf of the file's own user.
        /// The trust key and domain follow the same BELLATRO rule as in ValoriserParamDossierPlateforme.
        /// </summary>
        private BusinessResult ModifierFichier(EtatFichier etat, Fichier fichier, DossierParamPlateformeIntermediation paramDossier)
        {

			// Builds the request from the current UI context and from the file's own user code and
			// name, and sends one request per file.
			var clientDonneeEchPlat = new FournisseurDonneesEchangePlateformeClient();
			var param = new ParamModifierEtat()
			{
				DomaineAppelantId = EntreeComptaUIContext.DefaultContext.IdDomaine,
				DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine,
				CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier,
				FichierId = fichier.Id,
				NomFichier = fichier.Description.Nom,
				CodeUtilisateur = fichier.Description.CodeUtilisateur,
				NomUtilisateur = fichier.Description.NomUtilisateur,
				EtatFichier = etat
			};

			// With no dossier settings the request carries the caller's domain and no trust key.
			if (paramDossier != null)
			{
				string cleConfiance;
				if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ModeBELLATRO)
				{
					cleConfiance = paramDossier.CleConfiancePrestataire;
					// When no provider domain is set, the caller's own domain is kept.
					param.DomaineId = paramDossier.DomainePrestataireId ?? param.DomaineId;

				}
				else
				{
					cleConfiance = paramDossier.CleConfiance;
				}
				param.CleConfiance = cleConfiance;
			}

			return clientDonneeEchPlat.ModifierEtatFichier(param);
        }

        /// <summary>
        /// All six filter handlers do the same thing: they show the notification until
        /// AppliquerFiltre is run again.
        /// </summary>
        private void EstSupprimeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreFichierUI, FiltreFichierUIView, bool?> e)
        {
			this.AfficherNotificationFiltreEnModification();
		}

		private void EstRecupereProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreFichierUI, FiltreFichierUIView, bool?> e)
        {
			this.AfficherNotificationFiltreEnModification();
		}
        
		private void EstObsoleteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreFichierUI, FiltreFichierUIView, bool?> e)
        {
			this.AfficherNotificationFiltreEnModification();
		}
        
		private void EstActifProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreFichierUI, FiltreFichierUIView, bool?> e)
        {
			this.AfficherNotificationFiltreEnModification();
		}

		private void DateFinProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreFichierUI, FiltreFichierUIView, DateTime?> e)
		{
			this.AfficherNotificationFiltreEnModification();
		}

		private void DateDebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreFichierUI, FiltreFichierUIView, DateTime?> e)
		{
			this.AfficherNotificationFiltreEnModification();
		}
		#endregion
		
		#endregion
		#endregion
		
    }
}
