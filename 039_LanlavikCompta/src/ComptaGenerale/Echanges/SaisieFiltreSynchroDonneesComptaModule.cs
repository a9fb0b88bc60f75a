/*
 * Runs the modal dialog where the user picks which accounting data to send to, or receive from,
 * the collaborative exchange before a synchronisation. Initialiser must be called first. It
 * creates the edited entity, records the direction, and loads the folder label and the last
 * synchronisation date. When sending, it also forces the options tied to a closed fiscal year.
 * Handlers wired in the constructor then reset the mode choices when the item is initialised,
 * follow the VAT checkbox, and run a backup on save before a full reception. RecupererChoixFiltre
 * reads the choices back, and the view properties carry labels, visibility and editability flags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
	/// <summary>
	/// Module over the FiltreSynchroDonneesComptaUI entity and its view. The synchronisation mode
	/// is kept on CurrentEntity, while the option flags are read and written through CurrentItem.
	/// </summary>
	public class SaisieFiltreSynchroDonneesComptaModule : UIItemModule<
		FiltreSynchroDonneesComptaUI,
		SaisieFiltreSynchroDonneesCompta.FiltreSynchroDonneesComptaUIView>
	{

	/// <summary>
	/// Company of the folder open when the module is built. The lazy visibility properties and
	/// EstUniquementQualiBanqActif read it, so it must be set before either is used.
	/// </summary>
	private readonly Entreprise _entreprise;
	
		/// <summary>
		/// Built read-only. Each instance subscribes its own handlers to the view's initialisation,
		/// to changes of the VAT option and to the manager's save.
		/// </summary>
		public SaisieFiltreSynchroDonneesComptaModule() : base(UIModuleBaseOptions.ReadOnly)
		{

			_entreprise = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise;		
			// The initialisation event is reached through the view type's
			// FiltreSynchroDonneesComptaUIViewInstance member rather than through this module's
			// own item.
			SaisieFiltreSynchroDonneesCompta.FiltreSynchroDonneesComptaUIView.FiltreSynchroDonneesComptaUIViewInstance.Initialized += this.OnUIItemModelInitialized;
			((UpdatablePropertyDescriptor<FiltreSynchroDonneesComptaUI,
				SaisieFiltreSynchroDonneesCompta.FiltreSynchroDonneesComptaUIView,bool?>)SaisieFiltreSynchroDonneesCompta.FiltreSynchroDonneesComptaUIView.EstDeclarationTVAActifProperty).Changed +=
				EstDeclarationTVAActifProperty_Changed;
			           ((UIModuleManager)Manager).SaveExecuted += Manager_SaveExecuted;


}

		/// <summary>
		/// Decides whether the save succeeds. Only a full-mode reception does any work here: it
		/// triggers a backup before data is received, and its result becomes the save outcome.
		/// </summary>
		void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Starts empty and receives a merged result only in the full-reception case.
			BusinessResult b = new BusinessResult();
			// object.Equals compares the mode without needing to know whether ModeSynchro is
			// nullable. Both a Complet mode and a Reception direction are required; a full send
			// does not trigger the backup.
			if (object.Equals(this.CurrentEntity.ModeSynchro, ModeEchangeSynchro.Complet) && TypeSynchronisation == TypeSynchro.Reception)
			{
				b.Merge(EchangeManagerBase.LancerSauvegardeAvantReception());
			}
			// Whatever CheckBusinessResult reports for the merged result is passed back to the
			// manager as the save outcome.
			e.Success = CheckBusinessResult(b);
		}

		
		/// <summary>
		/// Runs when the VAT option changes. Ticking it hides the comparison, reinitialisation and
		/// full modes and shows the VAT information text; unticking does the reverse.
		/// </summary>
		private void EstDeclarationTVAActifProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreSynchroDonneesComptaUI,
			SaisieFiltreSynchroDonneesCompta.FiltreSynchroDonneesComptaUIView, bool?> e)
        {
            this.ModeComparaisonVisibilite = !e.EntityView.EstDeclarationTVAActif.Value;
            this.ModeReinitialisationVisibilite = !e.EntityView.EstDeclarationTVAActif.Value;
            this.ModeCompletVisibilite = !e.EntityView.EstDeclarationTVAActif.Value;
            this.InfoDeclarationTVAVisibilite = e.EntityView.EstDeclarationTVAActif.Value;
            // Set on every change, ticked or not, so a mode hidden by the tick cannot remain
            // selected.
            this.CurrentEntity.ModeSynchro = ModeEchangeSynchro.Partiel;
        }

		/// <summary>
		/// Resets the dialog's choices each time the item is initialised, except for the Load
		/// trigger that the early return skips.
		/// </summary>
		private void OnUIItemModelInitialized(object sender, EntityInstancePropertyInitializedEventArgs<FiltreSynchroDonneesComptaUI, SaisieFiltreSynchroDonneesCompta.FiltreSynchroDonneesComptaUIView> e)
        {		
		
			// On ne fait le traitement lorsque l'on crée le edittedItem (progressif)
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load) return;

			// All mode options and specific-data tabs start visible and editable, with the mode
			// back at Partiel. The branch below can then narrow this.
			this.DonneesSpecifiquesVisibilite = true;
            this.ModeComparaisonVisibilite = true;    
            this.ModeReinitialisationVisibilite = true;    
            this.ModeCompletVisibilite = true;    

			this.CurrentEntity.ModeSynchro = ModeEchangeSynchro.Partiel;
			this.RgltFournisseurTiersModifiable = true;
			this.DeclarationTVAModifiable = true;
			this.TabActiviteModifiable = true;

			// Reception for a company whose collaborative parameters hold only the bank
			// qualification module: the three alternative modes and the specific-data tabs are
			// hidden, leaving only the partial mode.
			if (TypeSynchronisation == TypeSynchro.Reception && EstUniquementQualiBanqActif())
			{
				this.ModeComparaisonVisibilite = false; 
				this.ModeReinitialisationVisibilite = false;
				this.ModeCompletVisibilite = false;  
				this.CurrentEntity.ModeSynchro = ModeEchangeSynchro.Partiel;
				this.DonneesSpecifiquesVisibilite = false;
			}
        }

		///<summary>
		///Indique si seule la qualification bancaire est paramétrée pour l'entreprise
		/// </summary>
		private bool EstUniquementQualiBanqActif()
		{
			// Starts true, so a company with an empty parameter list counts as
			// bank-qualification-only.
			var qualifierEstDéjàActif = true;

			foreach (var p in _entreprise.Description.InformationsComptables.ListeParametreComptaCollaboratif)
			{
				// OR-ing the module id with QualiBanq leaves it unchanged only when it carries no
				// other bit. QualiBanq alone passes, but QualiBanq combined with any other module
				// gives a different value and fails. A zero id is skipped too, while a null id
				// falls through and counts as another module.
				if (p.TypeModuleComptaCollaboratifId!= null && ((p.TypeModuleComptaCollaboratifId.Value |
					  TypeModuleComptaCollaboratif.QualiBanq) == TypeModuleComptaCollaboratif.QualiBanq
					|| p.TypeModuleComptaCollaboratifId.Value == 0)) continue;
				// The loop does not stop here, but any single non-matching parameter is enough to
				// make the result false.
				qualifierEstDéjàActif = false;
			}

			return qualifierEstDéjàActif;
		}

		/// <summary>
		/// Entry point, to be called before showing the dialog. The order matters: the entity is
		/// created and the direction stored before the label methods write the last synchronisation
		/// date onto the entity.
		/// </summary>
		public void Initialiser(TypeSynchro typeSynchro, TypeMessageConseilSynchro typeMessageConseilSynchro)
		{
			// Stays empty when the folder label cannot be loaded, so the title is then formatted
			// with an empty label.
			string libelleDossier = string.Empty;

			// A fresh entity on every call, so no previous date or mode survives a
			// re-initialisation.
			this.CurrentEntity = new FiltreSynchroDonneesComptaUI();

			TypeSynchronisation = typeSynchro;
			TypeMessageConseilSynchro = typeMessageConseilSynchro;
			Administrations.Dossiers.Dossier dossierOuvert = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
			// A context with a null argument is created only to reach the data provider that loads
			// the folder's company data.
			ObjectContext entityContext = new ObjectContext(null);
        	var result = entityContext.InstanceFor<Administrations.Dossiers.DPEntrepriseDataProvider>(Administrations.Dossiers.DPEntrepriseDataProvider.Description).ChargerDPEntreprise(dossierOuvert.Id);
			// The label is replaced only when the load succeeds and the returned label is not
			// empty.
			if (this.CheckBusinessResult(result) && result.Value.LibelleDossier.IsNotNullOrEmpty())
			{
				libelleDossier = result.Value.LibelleDossier;
			}

			// Any direction other than Envoi, not just Reception, takes the reception branch.
			if (TypeSynchronisation == TypeSynchro.Envoi)
			{
				InitialisationLibellesEnModeEnvoi(dossierOuvert.Code, libelleDossier);
			}
			else
			{
				InitialiserLibellesEnModeReception(dossierOuvert.Code, libelleDossier);
			}
		}

		/// <summary>
		/// Fills the reception texts and shows the last reception date when the service returns a
		/// usable one. No closed-year handling is done in this direction.
		/// </summary>
		private void InitialiserLibellesEnModeReception(string codeDossier, string libelleDossier)
		{

			// The title resource is formatted with the folder code and label, in that order.
			this.Titre = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.TitreReception", codeDossier, libelleDossier);
			this.LibelleIntroductionModale = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.LibelleIntroductionModaleReception");
			this.AideModeComparaison = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.AideModeComparaisonReception");
			this.AideModeReinitialisation = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.AideModeReinitialisationReception");
			this.AideModeComplet = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.AideModeCompletReception");
			this.LibelleDateDerniereSynchro = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.LibelleDateSynchroReception");
			this.LibelleConfirmationModale = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.ConfirmationReception");
			this.LibelleInformationDeclarationTVA = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.InfoDeclarationTVAReception");

			// The folder id is read again from the current-folder context rather than passed in.
			var resultatDate = ServiceProviderHelper<Administrations.Dossiers.IDossierService>.Instance.ChargerDateDerniereReceptionDepuisCollaboratif(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);
			if (CheckBusinessResult(resultatDate))
			{
				if (resultatDate.Value != null)
				{
					// DateTime.MinValue is treated like a missing date, so such a value keeps the
					// date line hidden.
					if (DateTime.Compare(resultatDate.Value.GetValueOrDefault(), DateTime.MinValue) != 0)
					{
						this.CurrentEntity.DateDerniereSynchro = resultatDate.Value.GetValueOrDefault();
						DateDerniereSynchroVisibilite = true;
						// Returning here skips the hiding below; every other path, including a
						// failed load, ends with the date hidden.
						return;
					}
				} 
			}
			DateDerniereSynchroVisibilite = false;
		}

		/// <summary>
		/// Fills the send texts and the last send date in the same way as reception, then applies
		/// the closed-year rules.
		/// </summary>
		private void InitialisationLibellesEnModeEnvoi(string codeDossier, string libelleDossier)
		{
			this.Titre = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.TitreEnvoi", codeDossier, libelleDossier);
			this.LibelleIntroductionModale = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.LibelleIntroductionModaleEnvoi");
			this.AideModeComparaison = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.AideModeComparaisonEnvoi");
			this.AideModeReinitialisation = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.AideModeReinitialisationEnvoi");
			this.AideModeComplet = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.AideModeCompletEnvoi");
			this.LibelleDateDerniereSynchro = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.LibelleDateSynchroEnvoi");
			this.LibelleConfirmationModale = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.ConfirmationEnvoi");
			this.LibelleInformationDeclarationTVA = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.InfoDeclarationTVAEnvoi");

			var resultatDate = ServiceProviderHelper<Administrations.Dossiers.IDossierService>.Instance.ChargerDateDernierEnvoiVersCollaboratif(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id);

			// Same three checks as in reception: successful load, non-null value, and not
			// DateTime.MinValue.
			if (CheckBusinessResult(resultatDate) && resultatDate.Value != null
				&& DateTime.Compare(resultatDate.Value.GetValueOrDefault(), DateTime.MinValue) != 0)
			{
				this.CurrentEntity.DateDerniereSynchro = resultatDate.Value.GetValueOrDefault();
				this.DateDerniereSynchroVisibilite = true;
			}
			else
			{
				DateDerniereSynchroVisibilite = false;
			}

			// Must run after the date is stored, because ExerciceClosAEnvoyer passes
			// CurrentEntity.DateDerniereSynchro into its synchronisation context.
			GereExerciceClos();

		}

		/// <summary>
		/// Récupère le dernier exercice clos à envoyer s'il existe
		/// </summary>
		private Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice ExerciceClosAEnvoyer()
        {
            // Stays null when no closing needs to be triggered or when either service call fails,
            // and the caller then changes nothing.
            Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exercice = null;
            EchangesCollaboratif.ContexteSynchroDonneesCompta contextSynchro = new EchangesCollaboratif.ContexteSynchroDonneesCompta
				{ DateDerniereSynchro = this.CurrentEntity.DateDerniereSynchro,
				  DossierId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id };
            IFournisseurDonneesEnteteEchange fournisseurDonnees = new FournisseurDonneesEchanges();

            // The last argument is true only when the application runs in Direct mode.
            BusinessResult<bool> resultExist = EchangesCollaboratifRules.ExisteClotureExerciceADeclencher(contextSynchro,
				fournisseurDonnees, new FournisseurRapportTraitement(), new FournisseurEchangesCollaboratif(),
				ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Direct);

            if (this.CheckBusinessResult(resultExist) && resultExist.Value)
            {
                // Récupère l'exercice
                BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> resultDernierExercice = fournisseurDonnees.DonnerDernierExerciceClos(contextSynchro.DossierId);
                // The exercise result is merged into the existence result so that one
                // CheckBusinessResult covers both calls before the value is used.
                resultExist.Merge(resultDernierExercice);
                if(this.CheckBusinessResult(resultExist))
                {
                    exercice = resultDernierExercice.Value;
                }
            }
            return exercice;
        }


		/// <summary>
		/// Gère le cas des exercices clos, Si le dossier en contient ils seront forcés à l'envoi
		/// </summary>
		private void GereExerciceClos()
		{
			// Applies only when a closed exercise must be sent. All three data options are then
			// ticked, shown and locked, and the mode is forced to Partiel.
			Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exerciceEnvoyer = ExerciceClosAEnvoyer();
            if (exerciceEnvoyer != null)
            {
                // The edit is opened on the current item before its option flags are written.
                this.CurrentItem.BeginEdit();
                this.CurrentItem.EstRgltFournisseurTiersActif = true;
                this.CurrentItem.EstDeclarationTVAActif = true;
                this.CurrentItem.EstTabActiviteActif = true;

                // These private setters write the cached fields directly, overriding the
                // company-rights value. The sections therefore show even for a module the rights
                // check would have hidden.
                this.RgltFournisseurTiersVisibilite = true;
                this.DeclarationTVAVisibilite = true;
                this.TabActiviteVisibilite = true;

                // OnUIItemModelInitialized sets these flags back to true, so the lock holds only
                // if that handler has not run after this point.
                this.RgltFournisseurTiersModifiable = false;
                this.DeclarationTVAModifiable = false;
                this.TabActiviteModifiable = false;

                this.RgltFournisseurTiersVisibilite = true;
                this.DeclarationTVAVisibilite = true;
                this.TabActiviteVisibilite = true;

                // The start and end dates are formatted with the "d" short date pattern of the
                // current culture and inserted into the resource text.
                this.LibelleExerciceClos = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.LibelleExerciceClos", exerciceEnvoyer.DtDeb.ToString("d"), exerciceEnvoyer.DtFin.ToString("d"));
                this.LibelleInformationEnvoiExerciceClos = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesComptaForm.InformationEnvoiExerciceClos");

                // Only partial synchronisation stays available, the same restriction the VAT tick
                // applies.
                this.ModeComparaisonVisibilite = false;
                this.ModeReinitialisationVisibilite = false;
                this.ModeCompletVisibilite = false;
                this.CurrentEntity.ModeSynchro = ModeEchangeSynchro.Partiel;
            }
		}

		/// <summary>
		/// Récupère les choix sur les données à synchroniser
		/// </summary>
		/// <returns>Retourne les données à synchroniser sous forme d'une structure de donnée </returns>
		public ParamFiltreSynchroDonneesCompta RecupererChoixFiltre()
		{
			// An option left unset (null) is reported as false through GetValueOrDefault. The mode
			// comes from CurrentEntity, while the flags and date come from CurrentItem.
			return new ParamFiltreSynchroDonneesCompta
			{
				EstDeclarationTVA = this.CurrentItem.EstDeclarationTVAActif.GetValueOrDefault(),
				EstTabActivite = this.CurrentItem.EstTabActiviteActif.GetValueOrDefault(),
				EstRgltFournisseurTiers = this.CurrentItem.EstRgltFournisseurTiersActif.GetValueOrDefault(),
				DateDerniereSynchro = this.CurrentItem.DateDerniereSynchro.Value,
				Mode = this.CurrentEntity.ModeSynchro,
				TypeSynchronisation = this.TypeSynchronisation,
			};
		}


		/// <summary>
		/// Contrôle la visibilité de la déclaration de la TVA
		/// </summary>			
		private bool? _declarationTVAVisibilite;
		/// <summary>
		/// Visibility of the VAT section. Unlike the properties stored through GetValue/SetValue,
		/// it is kept in a plain nullable field.
		/// </summary>
		public bool DeclarationTVAVisibilite
        {
			get
			{
				// Computed from the company's rights on first read only. Later reads reuse the
				// cached value, including one written through the private setter.
				if (null == _declarationTVAVisibilite)
					_declarationTVAVisibilite = Transverses.Droits.DroitsRules.EstModuleActifSurEntreprise(_entreprise, TypeModuleComptaCollaboratif.DeclarationTVA);
				return _declarationTVAVisibilite.Value;
			}
			private set
			{
				_declarationTVAVisibilite = value;
			}
		}

		/// <summary>
		/// Registered by name like the other view properties, although its value lives in the field
		/// above rather than in GetValue/SetValue.
		/// </summary>
		public static readonly ViewValueProperty<
			SaisieFiltreSynchroDonneesComptaModule, bool> DeclarationTVAVisibiliteProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(DeclarationTVAVisibilite));

		/// <summary>
		/// Contrôle la visibilité du règlement fournisseur
		/// </summary>			
		private bool? _regltFournisseurTiersVisibilite;
		/// <summary>
		/// Same lazy, rights-based pattern as DeclarationTVAVisibilite, applied to the supplier
		/// settlement module.
		/// </summary>
		public bool RgltFournisseurTiersVisibilite
		{
			get
			{
				if (null == _regltFournisseurTiersVisibilite)
					_regltFournisseurTiersVisibilite = Transverses.Droits.DroitsRules.EstModuleActifSurEntreprise(_entreprise, TypeModuleComptaCollaboratif.RegltFournisseur);
				return _regltFournisseurTiersVisibilite.Value;
			}
			private set
			{
				_regltFournisseurTiersVisibilite = value;
			}
		}

		public static readonly ViewValueProperty<
			SaisieFiltreSynchroDonneesComptaModule, bool> RgltFournisseurTiersVisibiliteProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(RgltFournisseurTiersVisibilite));

		/// <summary>
		/// Contrôle la visibilité du tableau d'activité
		/// </summary>			
		private bool? _tabActiviteVisibilite;
		/// <summary>
		/// Same lazy, rights-based pattern, applied to the activity table module.
		/// </summary>
		public bool TabActiviteVisibilite
		{
			get
			{
				if (null == _tabActiviteVisibilite)
					_tabActiviteVisibilite = Transverses.Droits.DroitsRules.EstModuleActifSurEntreprise(_entreprise, TypeModuleComptaCollaboratif.SaisieDesTableauxActivité);
				return _tabActiviteVisibilite.Value;
			}
			private set
			{
				_tabActiviteVisibilite = value;
			}
		}

		public static readonly ViewValueProperty<
			SaisieFiltreSynchroDonneesComptaModule, bool> TabActiviteVisibiliteProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(TabActiviteVisibilite));

		/// <summary>
		/// Contrôle la modification à l'envoi sur la déclaration de TVA
		/// </summary>		
		public static readonly ViewValueProperty<
			SaisieFiltreSynchroDonneesComptaModule, bool> DeclarationTVAModifiableProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(DeclarationTVAModifiable));

		/// <summary>
		/// Set true on each item initialisation and set false when a closed exercise forces the VAT
		/// option.
		/// </summary>
		public bool DeclarationTVAModifiable
        {
			get
			{
				return GetValue(DeclarationTVAModifiableProperty);
			}
			set
			{
				SetValue(DeclarationTVAModifiableProperty, value);
			}
		}


		/// <summary>
		/// Contrôle la modification à l'envoi sur le règlement fournisseur
		/// </summary>		
		public static readonly ViewValueProperty<
			SaisieFiltreSynchroDonneesComptaModule, bool> RgltFournisseurTiersModifiableProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(RgltFournisseurTiersModifiable));

		/// <summary>
		/// Follows the same true-on-initialisation, false-on-closed-exercise rule as
		/// DeclarationTVAModifiable.
		/// </summary>
		public bool RgltFournisseurTiersModifiable
		{
			get
			{
				return GetValue(RgltFournisseurTiersModifiableProperty);
			}
			set
			{
				SetValue(RgltFournisseurTiersModifiableProperty, value);
			}
		}
		/// <summary>
		/// Contrôle la modification à l'envoi sur le tableau d'activité
		/// </summary>			
		public static readonly ViewValueProperty<
			SaisieFiltreSynchroDonneesComptaModule, bool> TabActiviteModifiableProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(TabActiviteModifiable));

		public bool TabActiviteModifiable
		{
			get
			{
				return GetValue(TabActiviteModifiableProperty);
			}
			set
			{
				SetValue(TabActiviteModifiableProperty, value);
			}
		}

		/// <summary>
		/// Contrôle la visibilité des onglets données spécifiques
		/// </summary>		
		public static readonly ViewValueProperty<
			SaisieFiltreSynchroDonneesComptaModule, bool> DonneesSpecifiquesVisibiliteProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(DonneesSpecifiquesVisibilite));

		/// <summary>
		/// Made false only for a reception where the company has the bank qualification module
		/// alone.
		/// </summary>
		public bool DonneesSpecifiquesVisibilite
		{
			get
			{
				return GetValue(DonneesSpecifiquesVisibiliteProperty);
			}
			set
			{
				SetValue(DonneesSpecifiquesVisibiliteProperty, value);
			}
		}

		/// <summary>
		/// Contrôle la visibilité de l'information sur la déclaration de TVA
		/// </summary>
		public static readonly ViewValueProperty<
			SaisieFiltreSynchroDonneesComptaModule, bool> InfoDeclarationTVAVisibiliteProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(InfoDeclarationTVAVisibilite));

		/// <summary>
		/// Tracks the VAT checkbox directly: true while it is ticked.
		/// </summary>
		public bool InfoDeclarationTVAVisibilite
		{
			get
			{
				return GetValue(InfoDeclarationTVAVisibiliteProperty);
			}
			set
			{
				SetValue(InfoDeclarationTVAVisibiliteProperty, value);
			}
		}

		public static readonly ViewValueProperty<
			SaisieFiltreSynchroDonneesComptaModule, bool> ModeReinitialisationVisibiliteProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(ModeReinitialisationVisibilite));

		/// <summary>
		/// Hidden by the VAT tick, by the bank-qualification-only reception and by a closed
		/// exercise; shown again on item initialisation.
		/// </summary>
		public bool ModeReinitialisationVisibilite
		{
			get
			{
				return GetValue(ModeReinitialisationVisibiliteProperty);
			}
			set
			{
				SetValue(ModeReinitialisationVisibiliteProperty, value);
			}
		}


		public static readonly ViewValueProperty<
			SaisieFiltreSynchroDonneesComptaModule, bool> ModeComparaisonVisibiliteProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(ModeComparaisonVisibilite));

		/// <summary>
		/// Follows the same hide and show rules as ModeReinitialisationVisibilite.
		/// </summary>
		public bool ModeComparaisonVisibilite
		{
			get
			{
				return GetValue(ModeComparaisonVisibiliteProperty);
			}
			set
			{
				SetValue(ModeComparaisonVisibiliteProperty, value);
			}
		}

		public static readonly ViewValueProperty<
			SaisieFiltreSynchroDonneesComptaModule, bool> ModeCompletVisibiliteProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(ModeCompletVisibilite));

		/// <summary>
		/// Follows the same rules; hiding it keeps a full synchronisation, and so the save-time
		/// backup, out of reach.
		/// </summary>
		public bool ModeCompletVisibilite
		{
			get
			{
				return GetValue(ModeCompletVisibiliteProperty);
			}
			set
			{
				SetValue(ModeCompletVisibiliteProperty, value);
			}
		}


		/// <summary>
		/// Le titre de la boîte modale
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string> TitreProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string>(nameof(Titre));

		/// <summary>
		/// Set by the label methods from a direction-specific resource that includes the folder
		/// code and label.
		/// </summary>
		public string Titre
		{
			get
			{
				return GetValue(TitreProperty);
			}
			set
			{
				SetValue(TitreProperty, value);
			}
		}


		/// <summary>
		/// Le libellé de l'introduction de la boîte modale
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string> LibelleIntroductionModaleProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string>(nameof(LibelleIntroductionModale));

		public string LibelleIntroductionModale
		{
			get
			{
				return GetValue(LibelleIntroductionModaleProperty);
			}
			set
			{
				SetValue(LibelleIntroductionModaleProperty, value);
			}
		}

		/// <summary>
		/// Aide débutant sur le mode comparaison
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string> AideModeComparaisonProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string>(nameof(AideModeComparaison));

		public string AideModeComparaison
		{
			get
			{
				return GetValue(AideModeComparaisonProperty);
			}
			set
			{
				SetValue(AideModeComparaisonProperty, value);
			}
		}

		/// <summary>
		/// Aide débutant sur le mode réinitialisation
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string> AideModeReinitialisationProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string>(nameof(AideModeReinitialisation));

		public string AideModeReinitialisation
		{
			get
			{
				return GetValue(AideModeReinitialisationProperty);
			}
			set
			{
				SetValue(AideModeReinitialisationProperty, value);
			}
		}

		/// <summary>
		/// Aide débutant sur le mode Complet
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string> AideModeCompletProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string>(nameof(AideModeComplet));

		public string AideModeComplet
		{
			get
			{
				return GetValue(AideModeCompletProperty);
			}
			set
			{
				SetValue(AideModeCompletProperty, value);
			}
		}

		/// <summary>
		/// Le libellé de la date de dernière synchro
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string> LibelleDateDerniereSynchroProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string>(nameof(LibelleDateDerniereSynchro));

		public string LibelleDateDerniereSynchro
		{
			get
			{
				return GetValue(LibelleDateDerniereSynchroProperty);
			}
			set
			{
				SetValue(LibelleDateDerniereSynchroProperty, value);
			}
		}


		/// <summary>
		/// Le libellé de confirmation de la boîte modale
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string> LibelleConfirmationModaleProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string>(nameof(LibelleConfirmationModale));

		public string LibelleConfirmationModale
		{
			get
			{
				return GetValue(LibelleConfirmationModaleProperty);
			}
			set
			{
				SetValue(LibelleConfirmationModaleProperty, value);
			}
		}


		/// <summary>
		/// Le libellé de l'exercice clos
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string> LibelleExerciceClosProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string>(nameof(LibelleExerciceClos));

		/// <summary>
		/// Filled only when a closed exercise must be sent, with that exercise's start and end
		/// dates.
		/// </summary>
		public string LibelleExerciceClos
		{
			get
			{
				return GetValue(LibelleExerciceClosProperty);
			}
			set
			{
				SetValue(LibelleExerciceClosProperty, value);
			}
		}

		/// <summary>
		/// Le libellé de l'information des exercices clos
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string> LibelleInformationEnvoiExerciceClosProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string>(nameof(LibelleInformationEnvoiExerciceClos));

		public string LibelleInformationEnvoiExerciceClos
		{
			get
			{
				return GetValue(LibelleInformationEnvoiExerciceClosProperty);
			}
			set
			{
				SetValue(LibelleInformationEnvoiExerciceClosProperty, value);
			}
		}

		/// <summary>
		/// Contrôle la visibilité du libellé d'information des exercices clos
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool> LibelleInformationExerciceClosVisibiliteProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, bool>(nameof(LibelleInformationExerciceClosVisibilite));

		public bool LibelleInformationExerciceClosVisibilite
		{
			get
			{
				return GetValue(LibelleInformationExerciceClosVisibiliteProperty);
			}
			set
			{
				SetValue(LibelleInformationExerciceClosVisibiliteProperty, value);
			}
		}

		/// <summary>
		/// Le libellé de l'information sur la déclaration de TVA
		/// </summary>
		public static readonly ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string> LibelleInformationDeclarationTVAProperty =
			new ViewValueProperty<SaisieFiltreSynchroDonneesComptaModule, string>(nameof(LibelleInformationDeclarationTVA));

		public string LibelleInformationDeclarationTVA
		{
			get
			{
				return GetValue(LibelleInformationDeclarationTVAProperty);
			}
			set
			{
				SetValue(LibelleInformationDeclarationTVAProperty, value);
			}
		}
		/// <summary>
		/// Le type de message de conseil de synchronisation
		/// </summary>
		public TypeMessageConseilSynchro TypeMessageConseilSynchro { get; private set; }

		/// <summary>
		/// Set by Initialiser and read by the save and initialisation handlers. Before Initialiser
		/// runs it holds the enum's default value.
		/// </summary>
		public TypeSynchro TypeSynchronisation { get; set; }

		#region Visibilité de la date dernière synchronisation
		
		/// <summary>
		/// Plain field with no registered view property. It starts hidden and is shown only when a
		/// valid last synchronisation date is loaded.
		/// </summary>
		private bool _dateDerniereSynchroVisibilite=false;
		
		public bool DateDerniereSynchroVisibilite
		{
			get
			{
				return _dateDerniereSynchroVisibilite;
			}
			set
			{
				_dateDerniereSynchroVisibilite = value;
			}
		}
		#endregion
	}
}
