/*
 * Partial view-model for entering a lease contract. It hooks static handlers onto lookup modules
 * and property events, then prepares the view once the entity instance is initialized. It builds
 * default contracts, checks the group, lessor and contract-account values before they change, and
 * refreshes the fields that come from the chosen contract account after it changes. Handlers are
 * static and reach their view through the sender or e.EntityView. Most checks depend on
 * ModuleSaisie, so they need the view to run under a SaisieContratModule.
 */
#region Références

using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Contrat.Lookups;
using Lanlavik.Compta.ComptaGenerale.Common.Liste.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Lookups;
using Lanlavik.Windows.Lookups;
using Lanlavik.Reporting;
using System.Linq;
using System.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
	public partial class ContratSaisieVisuelView : EntityViewBase<ContratSaisieVisuel>, IGedInterop
	{
        #region Méthodes Privées

        /// <summary>
        /// Subscribes static handlers to the Initialize events of lookup modules, keyed by the view
        /// property each lookup serves. The handlers are static, so one subscription serves every
        /// view, and the handler reads the view from sender. Each call adds the handlers again, so
        /// calling this twice makes every handler run twice per lookup.
        /// </summary>
        private static void IntialiserEvenementsLookups()
        {
            CompteContratLookupModule.LookupEvents[CompteContratIdProperty].Initialize += LookupEventsCompteContratIdProperty_Initialize;

            CodeTVALookupModule.LookupEvents[TVAIdProperty].Initialize += ContratSaisieVisuelView_LookupTVA_Initialize;

            // The supplier account has two lookups: an interval lookup on the account number and a
            // plain account lookup on its id.
            CompteIntervalleLookupModule.LookupEvents[NumeroCompteFournisseurProperty].Initialize += ContratSaisieVisuelView_Lookup_CompteFournisseur_Initialize;
            CompteLookupModule.LookupEvents[CompteFournisseurIdProperty].Initialize += ContratSaisieVisuelView_CompteFournisseurId_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteImmobilisationProperty].Initialize += ContratSaisieVisuelView_Initialize;

            TypeContratNullableLookupModule.LookupEvents[TypeContratProperty].Initialize += LookupEventsTypeContratProperty_Initialize;

            VehiculeLookupModule.LookupEvents[VehiculeRemplaceIdProperty].Initialize += LookupEventsVehiculeRemplaceIdProperty_Initialize;

            VehiculeLookupModule.LookupEvents[VehiculeRemplacementIdProperty].Initialize += LookupEventsVehiculeRemplacementIdProperty_Initialize;
        }

        /// <summary>
        /// Runs when the entity instance is initialized, but only for triggers other than Load. It
        /// sets the asset-management flag from the user's rights, then prepares the installment and
        /// rent-payment grids when those collections exist. It finishes by initializing the
        /// creation fiscal year.
        /// </summary>
        static void ContratSaisieVisuelViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView> e)
		{
            #region Verrouillage de la view

            // Nothing is initialised at the Load trigger; the work below runs only on
            // the later triggers.
            if (e.Trigger == Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.Load)
                return;

            #endregion

            ContratSaisieVisuelView view = e.EntityView;

            // The right can be null, or any level other than Update. In both cases GestionImmo
            // becomes false, so only Update rights enable asset management.
            RightType? gestionImmoRightType = FunctionManagerHelper.GetFunctionRightType(IdentifiantFonctionsPreferenceContrat.GestionImmo);

            view.GestionImmo = gestionImmoRightType == RightType.Update;

            // Totals, VAT loading, sorting and the financing amount are all skipped when there is
            // no installment collection.
            if (view.Echeances != null)
            {
                view.InitDataTotalEcheances();
                view.ChargerEntiteTVA();
                //Tri grille échéances
                view.Echeances.SortDescriptions.Add(new SortDescription("NumeroOrdre", ListSortDirection.Ascending));

                // The financing tab starts with the contract's original amount. For example, an
                // original amount of 12000 shows 12000 on that tab until it is edited.
                view.MontantOrigineOngletFinancement = view.MontantOrigine;
            }

            //Tri grille modalités paiement loyers
            if (view.ModalitesPaiementLoyers != null)
                view.ModalitesPaiementLoyers.SortDescriptions.Add(new SortDescription(ModalitePaiementLoyerVisuelView.DatePaiementProperty.Name, ListSortDirection.Ascending));

            // Runs whether or not either grid collection is present.
            view.InitialiserExerciceCreation();
        }


        /// <summary>
        /// Reloads the document-management (GED) data for this view, then lets the base class
        /// cancel the edit.
        /// </summary>
        protected override void CancelEditInternal()
        {
            GEDHelper.ChargerGEDPourSaisie<ContratSaisieVisuel, ContratSaisieVisuelView>(this);

            base.CancelEditInternal();
        }

        /// <summary>
        /// Gives each new entity a fresh Id and an empty allocation list, so later code can add
        /// allocations without checking for null.
        /// </summary>
        static void ContratSaisieVisuelViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView> e)
		{
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.Affectations = new List<LigneAffectationAnalytique>();
        }
        
		/// <summary>
		/// Builds a new contract with all collections empty, entry as its origin, and month-end
		/// periods. VAT is marked non-recoverable exactly when the dossier does not manage VAT:
		/// gereTVA false gives TVANonRecuperable true.
		/// </summary>
		public static ContratSaisieVisuel ObtenirContratParDefaut(bool gereTVA)
		{
			return new ContratSaisieVisuel
					{
						Id = Guid.NewGuid(),
						Simulation = false,
						Provenance = EnumProvenanceContrat.Saisie,
						TVANonRecuperable = !gereTVA,
						PlafonnementDeductabiliteLoyers=false,
						FinPeriodeFinMois=true,
						ModalitesPaiementLoyers=new List<ModalitePaiementLoyerVisuel>(),
						Echeances=new List<EcheanceContratVisuel>(),
						LignesAmortissement=new List<LigneAmortissementContratVisuel>(),
						TypeBien = EnumTypeBienContrat.Normal,
                        Affectations = new List<LigneAffectationAnalytique>()
					};
		} 

		/// <summary>
		/// Starts from the default contract and overlays the entry parameters. A null parametres
		/// throws ArgumentNullException before anything is built.
		/// </summary>
		public static ContratSaisieVisuel ObtenirContratParDefaut(bool gereTVA, ParametresSaisieContrat parametres)
		{
			if(parametres == null)
				throw new ArgumentNullException("parametres");

			ContratSaisieVisuel contrat = ObtenirContratParDefaut(gereTVA);

			// Simulation and Montant are copied only when they have a value. Otherwise the
			// defaults stay: Simulation false and no original amount.
			if(parametres.EstSimulation.HasValue)
				contrat.Simulation = parametres.EstSimulation.Value;

			// Label, number, lessor and contract account are copied as given, null values
			// included.
			contrat.Libelle = parametres.Libelle;
			contrat.Numero = parametres.Numero;
			contrat.OrganismeLoueur = parametres.OrganismeLoueur;
			if(parametres.Montant.HasValue)
				contrat.MontantOrigine = parametres.Montant.Value;
			contrat.CompteContratId = parametres.CompteContrat;
            contrat.Affectations = new List<LigneAffectationAnalytique>();

			return contrat;
		}
		#endregion

		#region Contexte entrée compta

		/// <summary>
		/// Accounting-entry context of the screen. The contract-account lookup reads it, and so
		/// does the order-number request, which takes its DossierId.
		/// </summary>
		public EntreeComptaUIContext ContexteEntreeCompta
		{
			get
			{
				return GetValue(ContexteEntreeComptaProperty);
			}
			set
			{
				SetValue(ContexteEntreeComptaProperty, value);
			}
		}

		#endregion Contexte entrée compta

		#region Propriétés

		/// <summary>
		/// Obtient le message de confirmation de la suppression.
		/// </summary>
		/// <value>Le message de confirmation de la suppression.</value>
		public override string DeleteRequestMessage
		{
			get
			{
				// Uses the contract-specific confirmation text when the resource has one, and the
				// generic base message when it is null or empty.
				string message = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieContratControl.MessageConfirmationSuppressionContrat");
				if (!string.IsNullOrEmpty(message))
				{
					return message;
				}
				else
				{
					return base.DeleteRequestMessage;
				}
			}
		}

		/// <summary>
		/// Null when the hosting module is not a SaisieContratModule. Callers such as the
		/// contract-account checks dereference it directly.
		/// </summary>
		public SaisieContratModule ModuleSaisie
		{
			get
			{
				return Module as SaisieContratModule;
			}
		}

		public bool IsTabChanging
		{
			get
			{
				return this._isTabChanging;
			}
			set
			{
				this._isTabChanging = value;
			}
		}

		/// <summary>
		/// Compteur
		/// </summary>
		internal int CompteurRafraichissementEcheancier
		{
			get
			{
				return this._compteurRafraichissementEcheancier;
			}
			set
			{
				this._compteurRafraichissementEcheancier = value;
			}
		}

		/// <summary>
		/// While editing, returns the working copy held by the base class. Otherwise it returns the
		/// committed entity, so callers get the current data either way.
		/// </summary>
		public ContratSaisieVisuel UpdatingEntity
		{
			get
			{
				if (this.IsEditing)
				{
					return base.UpdatingEntity;
				}
				else
				{
					return this.Entity;
				}
			}
		}

		/// <summary>
		/// Set during instance initialization: true only when the user holds Update rights on the
		/// asset-management function.
		/// </summary>
		public bool GestionImmo
		{
			get
			{
				return GetValue(GestionImmoProperty);
			}
			set
			{
				SetValue(GestionImmoProperty, value);
			}
		}

		#region Commentaires

		public string ResourceCommentaires
		{
			get
			{
				// Caches the resource text on first read. An empty or missing resource is fetched
				// again on every access, because the cache test treats empty as unset.
				if (string.IsNullOrEmpty(_resourceCommentaires))
				{
					_resourceCommentaires = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieContratControl.Commentaires");
					return _resourceCommentaires;
				}
				return _resourceCommentaires;
			}
		}

		/// <summary>
		/// Declares a dependency on Commentaire, so the summary label follows changes to the
		/// comment.
		/// </summary>
		[DependOn("Commentaire")]
		public string ResumeCommentaires
		{
			get
			{
				return SaisieModuleRulesVisuel.ObtenirLibelleAvecResumeCommentaires(ResourceCommentaires, Commentaire);
			}
		}

		#endregion

		#region Groupe MWC15

		/// <summary>
		/// Runs before Groupe changes. A null or empty proposed value is accepted without checks.
		/// Otherwise the rule result starts null and is passed by ref, so the rule can create it.
		/// Its violations are merged onto GroupeProperty.
		/// </summary>
		static void GroupeProperty_Changing(object sender,
					   UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, string> e)
		{
			ContratSaisieVisuelView contratSaisieVisuelView = e.EntityView;

			if (!String.IsNullOrEmpty(e.ProposedValue))
			{
				// Vérification de la règle de gestion
				BusinessResult businessResult = null;

				ContratRules.VerifierGroupe(e.ProposedValue, ref businessResult);
				ViewHelper.MergeViolations(e.BusinessResult, businessResult, contratSaisieVisuelView, GroupeProperty);
			}
		}
		#endregion

		#region OrganismeLoueur MWC12

		/// <summary>
		/// Same pattern as the group check, applied to the lessor name and merged onto
		/// OrganismeLoueurProperty.
		/// </summary>
		static void OrganismeLoueurProperty_Changing(object sender,
					   UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, string> e)
		{
			ContratSaisieVisuelView contratSaisieVisuelView = e.EntityView;

			if (!String.IsNullOrEmpty(e.ProposedValue))
			{
				// Vérification de la règle de gestion
				BusinessResult businessResult = null;

				ContratRules.VerifierOrganismeLoueur(e.ProposedValue, ref businessResult);
				ViewHelper.MergeViolations(e.BusinessResult, businessResult, contratSaisieVisuelView, OrganismeLoueurProperty);
			}
		}
		#endregion

		#endregion

		#region Méthodes

		#region CompteImmobilisation

		/// <summary>
		/// Configures the contract-account lookup for the creation fiscal year and the current
		/// entry context. It lets the lookup create an account when the typed code does not exist,
		/// and it excludes non-controlled accounts.
		/// </summary>
		static void LookupEventsCompteContratIdProperty_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<CompteContratLookupParams> e)
		{
			ContratSaisieVisuelView view = sender as ContratSaisieVisuelView;
			e.Params.CodeExercice = view.CodeExerciceCreation;
			e.Params.GererCreationCompteContrat = true; //Pour creer le compte contrat si le code saisie n'existe pas
			e.Params.EntreeComptaUIContext = view.ContexteEntreeCompta;
			e.Params.ExclureComptesNonControle = true;
		}

		/// <summary>
		/// Checks a proposed contract account before it replaces the current one. A null proposed
		/// value passes unchecked. Otherwise it finds the nearest contract radical for the current
		/// account and then for the proposed one. Radical errors are merged and stop the check. The
		/// account rules then run with both radical ids.
		/// </summary>
		static void CompteContratIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, Nullable<Guid>> e)
		{
			ContratSaisieVisuelView contratSaisieVisuelView = e.EntityView;

			//Si la valeur est non null
			if(e.ProposedValue != null)
			{
				BusinessResult radicalFinalBusinessResult = null;
				// When no current account is found, radicalIdContratCourant stays null and the
				// rules receive null for the current radical.
				CompteContrat compteContratCourant = contratSaisieVisuelView.ModuleSaisie.ObtenirCompteContrat(e.CurrentValue);
				Guid? radicalIdContratCourant = null;
				EnumRadicalOrigine radicalOrigineContratCourant;
				if(compteContratCourant != null)
				{
					//on calcule le radical correspondant si il existe 
					contratSaisieVisuelView.ModuleSaisie.RadicalContratDataProvider.GetRadicalContratLePlusProche(
							compteContratCourant.CaracteristiqueCompteContrat.Compte,
							e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
							out radicalOrigineContratCourant,
							out radicalIdContratCourant,
							out radicalFinalBusinessResult);

					// Any radical error on the current account returns at once, so the proposed
					// account is not checked at all.
					if(radicalFinalBusinessResult != null && !radicalFinalBusinessResult.IsSuccess)
					{
						//on les affiches les erreurs
						e.BusinessResult.Merge(radicalFinalBusinessResult);
						return;
					}
				}

				CompteContrat compteContratSaisie = contratSaisieVisuelView.ModuleSaisie.ObtenirCompteContrat(e.ProposedValue);

				if(compteContratSaisie == null)
				{
					// An unknown proposed account gets a blocking error on the CompteContratId
					// property of the view's entity, and no radical or rule check follows.
					e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[CompteContratIdProperty.Name].Violations.Add(
							BusinessErrorKindsCompta.Contrats.CompteContratInexistant,
							BusinessViolationLevel.Error,
							ContratsErrorsCodes.CompteContratInexistant);
				}
				else
				{
					
					Guid? radicalSaisieCompteContrat = null;
					contratSaisieVisuelView.ModuleSaisie.RadicalContratDataProvider.GetRadicalContratLePlusProche(
							 compteContratSaisie.CaracteristiqueCompteContrat.Compte,
							 ContextDossierCourantHelper.Instance.TailleNumeroCompte,
							 out radicalOrigineContratCourant,
							 out radicalSaisieCompteContrat,
							 out radicalFinalBusinessResult);

					if(radicalFinalBusinessResult != null && !radicalFinalBusinessResult.IsSuccess)
					{
						//on les affiches les erreurs
						e.BusinessResult.Merge(radicalFinalBusinessResult);
						return;
					}

					BusinessResult contratCompteResult = null;
					// Rule inputs: whether this is a creation, both radical ids, whether the
					// creation fiscal year is closed (the negation of ExerciceCreationOuvert), and
					// whether a visa exists on the entity and on the module.
					ContratRules.VerifierCompteContrat(compteContratSaisie, contratSaisieVisuelView.ModuleSaisie.EstCreation, radicalIdContratCourant, radicalSaisieCompteContrat,
						!contratSaisieVisuelView.ExerciceCreationOuvert, contratSaisieVisuelView.DernierVisaEntite != null, contratSaisieVisuelView.ModuleSaisie.DernierVisaModule != null,
						ref contratCompteResult);

					ViewHelper.MergeViolations(e.BusinessResult, contratCompteResult, contratSaisieVisuelView, CompteContratIdProperty);
				}
			}
		}


		/// <summary>
		/// Copies the data that depends on the selected contract account into the view. It does
		/// nothing when the account cannot be found. It sets the contract type, the VAT fields, the
		/// asset type and the supplier account, then asks the service for the next order number.
		/// </summary>
		internal void RafraichirDonneesDependantesCompteContrat()
		{
			CompteContrat compteContrat = ModuleSaisie.ObtenirCompteContrat(CompteContratId);

			if(compteContrat != null)
			{
				List<EnumTypeContrat> typesContrat = EnumTypeContratExtensions.ObtenirTypesContrat(Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, compteContrat.CaracteristiqueCompteContrat.Compte, System.Globalization.CultureInfo.CurrentCulture);

				// A null type list leaves TypeContrat untouched. Each other branch clears that
				// property's violations before assigning a new value.
				if(typesContrat != null)
				{
					if(typesContrat.Count <= 0)
					{
						TypeContratProperty.ClearViolations(this);
						TypeContrat = null;
					}
                    else if(typesContrat.Count == 1)
                    {
                        TypeContratProperty.ClearViolations(this);
                        TypeContrat = typesContrat[0];
                    }
					else
					{
						TypeContratProperty.ClearViolations(this);
						// Among several allowed types, the account's own type wins when it is in
						// the list; otherwise the first one is used. For example, with list [A,
						// B]: an account typed B gives B, and an untyped account gives A.
						if(compteContrat.CaracteristiqueCompteContrat.TypeContrat != null && typesContrat.Contains(compteContrat.CaracteristiqueCompteContrat.TypeContrat.Value))
						{
							TypeContrat = compteContrat.CaracteristiqueCompteContrat.TypeContrat.Value;
						}
						else
						{
							TypeContrat = typesContrat[0];
						}
					}
				}

                // VAT fields are changed only when the dossier manages VAT. A null non-recoverable
                // setting becomes false. TVAId keeps its previous value when the account has no
                // VAT id.
                if(Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA)
                {
                    //----------------------------------
                    //TVANonRecuperable
                    //----------------------------------
                    TVANonRecuperable = compteContrat.CaracteristiqueCompteContrat.TvaNonRecuperable.GetValueOrDefault();

                    //----------------------------------
                    //TVAId
                    //----------------------------------
                    if(compteContrat.CaracteristiqueCompteContrat.IdTva != null)
                        TVAId = compteContrat.CaracteristiqueCompteContrat.IdTva;
                }

				//----------------------------------
				//TypeBien
				//----------------------------------
				if(compteContrat.CaracteristiqueCompteContrat.TypeBien != null)
				{
					this.TypeBien = (EnumTypeBienContrat)compteContrat.CaracteristiqueCompteContrat.TypeBien;
				}

				//----------------------------------
				//NumeroCompteFournisseur
				//----------------------------------
				if(!string.IsNullOrEmpty(compteContrat.CompteFournisseur))
				{
					// The supplier number is reset to null when the account has none, so a value
					// from a previously selected account does not linger.
					this.NumeroCompteFournisseur = compteContrat.CompteFournisseur;
				}
				else
				{
					this.NumeroCompteFournisseur = null;
				}

				//----------------------------------
				//NumeroOrdre
				//----------------------------------
				BusinessResult resultNumeroOrdeContrat;
				// The next order number is counted per dossier and contract account. When the
				// service reports violations, they are raised through the module and NumeroOrdre
				// is left unchanged.
				int numeroOrdre = ServiceProviderHelper<IContratService>.Instance.ObtenirProchainNumeroOrdreContrat(ContexteEntreeCompta.DossierId, compteContrat.Id, out resultNumeroOrdeContrat);
				if(resultNumeroOrdeContrat != null && resultNumeroOrdeContrat.HasViolations())
				{
						ModuleSaisie.ThrowBusinessResult(resultNumeroOrdeContrat);
						return;
				}
				NumeroOrdre = numeroOrdre;
			}
		}

		/// <summary>
		/// Runs after the change is accepted and reloads every field derived from the new contract
		/// account.
		/// </summary>
		static void CompteContratIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, Nullable<Guid>> e)
		{
			ContratSaisieVisuelView contratSaisieVisuelView = e.EntityView;
			contratSaisieVisuelView.RafraichirDonneesDependantesCompteContrat();
		}

		#endregion

		#region Type de bien
		/// <summary>
		/// A new asset type changes how VAT is shown on the installments, and it resets the
		/// vehicle-related defaults.
		/// </summary>
		static void TypeBienProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView, EnumTypeBienContrat> e)
		{
			ContratSaisieVisuelView contratSaisieVisuelView = e.EntityView;

			contratSaisieVisuelView.RafraichirAffichageTVAEcheances();

			//on rafraichit les valeurs par défaut associés au véhicule  
			contratSaisieVisuelView.RafraichirValeursParDefautVehicule();
		}
		#endregion

		#region Propriétés de niveau 2

        #region Simulation

        /// <summary>
        /// Follows EstPossibleSimulation, and is declared dependent on it so the visibility updates
        /// when that value changes.
        /// </summary>
        [DependOn("EstPossibleSimulation")]
        public Boolean VisibiliteSimulation
        {
            get { return this.EstPossibleSimulation; }
        }

        #endregion

        #region TVANonRecuperable

        public Rights.RightType TVANonRecuperableRightType
		{
			get
			{
				// Combines the contract preference for non-recoverable VAT with whether that field
				// may be entered, given whether the dossier manages VAT. A missing preference
				// counts as false.
				return ManagerPreferenceContrat.PreferenceToRightType(ManagerPreferenceContrat.Instance.EntitePreference.GestionTvaNonRecuperable.GetValueOrDefault(), ContratRules.SaisirTVANonRecuperable(Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA));
			}
		}

		public Boolean LibelleTVANonRecuperableVisible
		{
			get
			{
				// The label is shown only when the preference is set and true. A null preference
				// hides it.
				return ManagerPreferenceContrat.Instance.EntitePreference.GestionTvaNonRecuperable.GetValueOrDefault();
			}
		} 
		#endregion

		#endregion

		#endregion
	}
}
