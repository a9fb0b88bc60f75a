/*
 * Drives a rent-payment entry screen that starts from an accounting entry. Afficher checks that
 * the entry has movements, resolves its fiscal year, and then preselects a contract and a due date
 * from the first movement's number and account. The selection lives in Entity.Selection and is
 * reached through the Selection view. ReinitialiserSuivantIdContrat, RafraichirEcheance and the
 * create-contract command all require Afficher to have stored the entry first. The create-contract
 * command makes sure a contract account exists for the first movement's account, opens a creation
 * dialog, and reloads the selection with the new contract. ValiderSaisie saves the chosen due date
 * and builds the output entry exposed as EcritureSortie.
 */
using System;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer;
using Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using UIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;

// ReSharper disable once CheckNamespace
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	public class PaiementLoyerModule : UICustomModule<RacinePaiementLoyerVisuel>
	{
		/// <summary>
		/// Set only by Afficher, and only once the fiscal-year lookup succeeds; while it is null,
		/// the other business methods throw InvalidOperationException.
		/// </summary>
		private ComptaGenerale.Ecritures.InfoAlimentationEcriture _ecriture;
		/// <summary>
		/// Assigned only in ValiderSaisie, after the due date has been saved successfully.
		/// </summary>
		private ComptaGenerale.Ecritures.InfoAlimentationEcriture _ecritureSortie;
		internal ComptaGenerale.Ecritures.InfoAlimentationEcriture EcritureSortie
		{
			get { return _ecritureSortie; }
		}

		/// <summary>
		/// Bound in Manager_NeedCommandBindings; it can execute only while both Entity and Ecriture
		/// are set.
		/// </summary>
		public static readonly RoutedCommand CreerContratCommand = new RoutedCommand("CreerContratCommand", typeof(Action));

		#region Propriétés

		public ComptaGenerale.Ecritures.InfoAlimentationEcriture Ecriture
		{
			get { return _ecriture; }
		}

		/// <summary>
		/// Id of the fiscal year found by code in Afficher; it is passed to the contract creation
		/// parameters and to ReinitialiserSuivantIdContrat.
		/// </summary>
		public Guid ExerciceAnalytiqueId { get; set; }

		#endregion

		#region Instances

		/// <summary>
		/// Each provider below is fetched through InstanceFor on every access, keyed by that type's
		/// description.
		/// </summary>
		public PaiementLoyerAdaptateur Adaptateur
		{
			get { return InstanceFor<PaiementLoyerAdaptateur>(PaiementLoyerAdaptateur.DefaultDescription); }
		}

		public CompteContratDataProvider CompteContratDataProvider
		{
			get { return InstanceFor<CompteContratDataProvider>(CompteContratDataProvider.Description); }
		}

		public ContratDataProvider ContratDataProvider
		{
			get { return InstanceFor<ContratDataProvider>(ContratDataProvider.Description); }
		}

		public CompteDataProvider CompteDataProvider
		{
			get { return InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
		}

		public RadicalContratDataProvider RadicalContratDataProvider
		{
			get { return InstanceFor<RadicalContratDataProvider>(RadicalContratDataProvider.DefaultDescription); }
		}

		public ExerciceDataProvider ExerciceDataProvider
		{
			get { return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
		}

		#endregion

		#region Propriétés métiers

		public EntreeComptaUIContext ContexteEntreeCompta
		{
			get { return GetValue(ContexteEntreeComptaProperty); }
			set
			{
				SetValue(ContexteEntreeComptaProperty, value);
			}
		}

		private static UIContextValueProperty<RacinePaiementLoyerVisuel, PaiementLoyerModule, EntreeComptaUIContext>
			  ContexteEntreeComptaProperty = new UIContextValueProperty<RacinePaiementLoyerVisuel, PaiementLoyerModule, EntreeComptaUIContext>("ContexteEntreeCompta");
		#endregion

		public static readonly EntityInstanceProperty<RacinePaiementLoyerVisuel, PaiementLoyerModule> RacinePaiementLoyerVisuelViewInstance;

		public static readonly EntityReferenceProperty<RacinePaiementLoyerVisuel,
			PaiementLoyerModule, SelectionPaiementLoyerVisuel,
			SelectionPaiementLoyerVisuelView> SelectionProperty;

		static PaiementLoyerModule()
		{
			RacinePaiementLoyerVisuelViewInstance = new EntityInstanceProperty<RacinePaiementLoyerVisuel, PaiementLoyerModule>();
			// Registers the "Selection" reference that backs the Selection getter, which wraps
			// Entity.Selection.
			SelectionProperty = new EntityReferenceProperty<RacinePaiementLoyerVisuel,
				PaiementLoyerModule, SelectionPaiementLoyerVisuel,
				SelectionPaiementLoyerVisuelView>("Selection");
		}

		public PaiementLoyerModule()
			: base(UIModuleBaseOptions.NotNotifyEditing)
		{
			// Creates the selection before any command can run, so later code can read
			// Selection.Entity without a null check.
			InitialiserDonnees();
			// Adds the create-contract binding whenever the manager asks for command bindings.
			Manager.NeedCommandBindings += Manager_NeedCommandBindings;
		}

		private void InitialiserDonnees()
		{
			Entity.Selection = new SelectionPaiementLoyerVisuel();
		}

		void Manager_NeedCommandBindings(object sender, GetCommandBindingsEventArgs e)
		{
			e.CommandBindings.Add(new CommandBinding(CreerContratCommand, CreerContratCommandExecuted, CreerContratCommandCanExecute));
		}

		/// <summary>
		/// Initialiser le module avec une écriture d'entrée en compta
		/// </summary>
		/// <param name="ecriture"></param>
		public void Afficher(ComptaGenerale.Ecritures.InfoAlimentationEcriture ecriture)
		{
			if (ecriture == null) throw new ArgumentNullException("ecriture");
			// Movement index 0 is read throughout the module, so an entry without movements is
			// rejected here.
			if (ecriture.ListeInfoAlimentationMouvement == null || ecriture.ListeInfoAlimentationMouvement.Count <= 0)
				throw new ArgumentException("Pas de mouvements dans l'écriture", "ecriture");

			// If CheckBusinessResult reports failure, nothing is stored and the module stays
			// uninitialised.
			var result = ExerciceDataProvider.ChargerExerciceParCode(UIContext.DefaultContext.DossierId, ecriture.Exercice);
			if (CheckBusinessResult(result))
			{
				ExerciceAnalytiqueId = result.Value.Id;
				_ecriture = ecriture;
				InitialiserSuivantEcriture();
			}
		}

		#region Métiers

		public SelectionPaiementLoyerVisuelView Selection
		{
			get { return GetValue(SelectionProperty); }
		}

		/// <summary>
		/// Permet de charger les échéances disponibles pour l'écriture
		/// </summary>
		private void InitialiserSuivantEcriture()
		{
			if (Ecriture == null) throw new InvalidOperationException("L'écriture doit avoir été initialisée");

			var businessResult = new BusinessResult();
			// Set before any lookup, so the piece date keeps the entry date even if a later step
			// fails.
			Selection.Entity.DatePiece = Ecriture.DateCreation;

			//Exercice
			var resultExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
				.ChargerExerciceParCode(UIContext.DefaultContext.DossierId, Ecriture.Exercice);
			// Each later step runs only while every merged result so far succeeds; a null fiscal
			// year skips the contract silently, without an error.
			businessResult.Merge(resultExercice);
			if (businessResult.IsSuccess && resultExercice.Value != null)
			{
				Selection.BeginEdit();

				//Contrat
				BusinessResult resultContrat;
				// The default contract depends on the fiscal year id plus the first movement's
				// number and account.
				var contratParDefaut = Adaptateur.ChargerContratParDefaut(resultExercice.Value.Id, Ecriture.ListeInfoAlimentationMouvement[0].Numero, Ecriture.ListeInfoAlimentationMouvement[0].Compte, out resultContrat);
				businessResult.Merge(resultContrat);
				if (businessResult.IsSuccess && contratParDefaut != null)
				{
					Selection.Entity.Contrat = contratParDefaut;
					// The entity field is assigned directly, so the view's Contrat property is
					// raised by hand before ContratId is set.
					SelectionPaiementLoyerVisuelView.ContratProperty.RaiseProperty(Selection);

					Selection.ContratId = contratParDefaut.Id;

					//Echéance
					BusinessResult urlEcheanceContrat;
					// The default due date is looked up from the entry date alone; the contract
					// just chosen is not passed.
					var echeanceContratParDefaut = Adaptateur.ChargerEcheanceParDefaut(Ecriture.DateCreation, out urlEcheanceContrat);
					businessResult.Merge(urlEcheanceContrat);
					if (businessResult.IsSuccess)
					{
						Selection.Entity.Echeance = echeanceContratParDefaut;
						SelectionPaiementLoyerVisuelView.EcheanceProperty.RaiseProperty(Selection);
						// A null due date clears EcheanceId instead of leaving the previous id in
						// place.
						if (echeanceContratParDefaut != null)
							Selection.EcheanceId = echeanceContratParDefaut.Id;
						else
							Selection.EcheanceId = null;
					}
				}
			}

			// All failures are raised together here, and assignments made before the failure
			// remain in the selection.
			if (!businessResult.IsSuccess)
				ThrowBusinessResult(businessResult);
		}

		/// <summary>
		/// Unlike the initial load, each result is checked right away, and a null result counts as
		/// success; a null contract leaves the selection unchanged.
		/// </summary>
		internal void ReinitialiserSuivantIdContrat(Guid idContrat, Guid idExercice)
		{
			if (Ecriture == null) throw new InvalidOperationException("L'écriture doit avoir été initialisée");

			Selection.BeginEdit();

			//Contrat
			BusinessResult businessresult;
			var contrat = Adaptateur.ChargerContrat(idContrat, idExercice, out businessresult);
			if (businessresult != null && !businessresult.IsSuccess)
			{
				ThrowBusinessResult(businessresult);
				return;
			}
			businessresult = null;

			if (contrat != null)
			{
				Selection.Entity.Contrat = contrat;
				SelectionPaiementLoyerVisuelView.ContratProperty.RaiseProperty(Selection);
				Selection.ContratId = contrat.Id;

				//Echéance
				var echeanceContrat = Adaptateur.ChargerEcheanceParDefaut(Ecriture.DateCreation, out businessresult);
				if (businessresult != null && !businessresult.IsSuccess)
				{
					ThrowBusinessResult(businessresult);
					return;
				}
				businessresult = null;
				Selection.Entity.Echeance = echeanceContrat;
				SelectionPaiementLoyerVisuelView.EcheanceProperty.RaiseProperty(Selection);
				if (echeanceContrat != null)
					Selection.EcheanceId = echeanceContrat.Id;
				else
					Selection.EcheanceId = null;
			}
		}

		/// <summary>
		/// Replaces only the due date, loaded by id; a null result clears EcheanceId.
		/// </summary>
		internal void RafraichirEcheance(Guid idEcheance)
		{
			if (Ecriture == null) throw new InvalidOperationException("L'écriture doit avoir été initialisée");

			Selection.BeginEdit();

			//Echéance
			BusinessResult businessresult;
			var echeanceContrat = Adaptateur.ChargerEcheance(idEcheance, out businessresult);
			if (businessresult != null && !businessresult.IsSuccess)
			{
				ThrowBusinessResult(businessresult);
				return;
			}
			businessresult = null;
			Selection.Entity.Echeance = echeanceContrat;
			SelectionPaiementLoyerVisuelView.EcheanceProperty.RaiseProperty(Selection);
			if (echeanceContrat != null)
				Selection.EcheanceId = echeanceContrat.Id;
			else
				Selection.EcheanceId = null;
		}
		#endregion

		#region Commandes

		private void CreerContratCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			if (Entity != null && Ecriture != null)
				e.CanExecute = true;
			else
				e.CanExecute = false;
		}

		private void CreerContratCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			// Without an entry, the command does nothing.
			if (Ecriture != null)
			{
				var paramSaisieContrat = new ParametresSaisieContrat();
				// The new contract's label and number are copied from the first movement.
				paramSaisieContrat.Libelle = Ecriture.ListeInfoAlimentationMouvement[0].Libelle;
				paramSaisieContrat.Numero = Ecriture.ListeInfoAlimentationMouvement[0].Numero;

				paramSaisieContrat.ExerciceAnalytiqueId = ExerciceAnalytiqueId;

				//Compte contrat
				BusinessResult businessResult;
				// Looks up an existing contract account for the first movement's account; a failed
				// lookup stops the command.
				var compteContrat = CompteContratDataProvider.GetCompteContratPourCompteComptable(Ecriture.ListeInfoAlimentationMouvement[0].Compte, out businessResult);
				if (businessResult != null && !businessResult.IsSuccess)
				{
					ThrowBusinessResult(businessResult);
					return;
				}

				// When no contract account exists, one is built, saved and cached before the
				// dialog opens.
				if (compteContrat != null)
					paramSaisieContrat.CompteContrat = compteContrat.Id;
				else
				{
					businessResult = new BusinessResult();
					var filtreExercice = new FiltreExercice();
					filtreExercice.DossierId = UIContext.DefaultContext.DossierId;
					string[] listeComptesNonControle = null;
					// The preference is a semicolon-separated list, so "A;B" becomes ["A", "B"]; a
					// null preference passes null through.
					if (Preference.ManagerPreferenceContrat.Instance.EntitePreference.ListeRadicalNonControle != null)
						listeComptesNonControle = Preference.ManagerPreferenceContrat.Instance.EntitePreference.ListeRadicalNonControle.Split(';');

					// The fiscal year is reloaded by id because initialisation needs its Code.
					var exercice = ExerciceDataProvider.ChargerExercice(UIContext.DefaultContext.DossierId, ExerciceAnalytiqueId);
					if (!exercice.IsSuccess)
					{
						CheckBusinessResult(exercice);
						return;
					}

					// TailleNumeroCompte is cast to int for the call, and businessResult is passed
					// by ref to collect violations.
					compteContrat =
						CompteContratDataProvider.InitialiserCompteContratAPartirNumero(Ecriture.ListeInfoAlimentationMouvement[0].Compte,
							UIContext.DefaultContext.IdDomaine,
							UIContext.DefaultContext.DossierId,
							exercice.Value.Code,
							(int)InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
							listeComptesNonControle,
							ref businessResult);
					// A null result means initialisation failed; its violations are reported from
					// businessResult.
					if (compteContrat == null)
					{
						ThrowBusinessResult(businessResult);
						return;
					}

					// Saves the new account with the Complete criterion; any violation stops the
					// command before the dialog.
					Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Contrat.ICompteContratService>.Instance.
						EnregistrerCompteContrat(compteContrat, EnumCriteresEtendueCompteContrat.Complete, out businessResult);
					if (businessResult.HasViolations())
					{
						ThrowBusinessResult(businessResult);
						return;
					}
					// The contract-account cache is cleared so that later lookups see the saved
					// account.
					Lanlavik.Data.CacheHelper.ClearAllCache(DataProviders.CompteContratDataProvider.CptContratCacheDescription);
					if (compteContrat != null)
						paramSaisieContrat.CompteContrat = compteContrat.Id;
				}

				Guid? idContrat;
				// The selection is reloaded only on OK with a returned id; cancelling leaves it
				// untouched.
				var dialogResult = Windows.UIFormProxy<SaisieContratFormProxy>.Instance.ShowModalCreationMonoParametres(paramSaisieContrat, out idContrat);
				if (dialogResult == Windows.DialogResult.OK && idContrat.HasValue)
				{
					// Both caches are cleared so the reload and the contract lookups can find the
					// new contract.
					ContratDataProvider.ClearCache();
					Data.CacheHelper.ClearAllCache(Lookups.ContratParNumeroLookupModule.ContratPourListeVisuelCacheDescription);
					ReinitialiserSuivantIdContrat(idContrat.Value, ExerciceAnalytiqueId);
				}
			}

		}

		/// <summary>
		/// Permet de valider la saisie du paiement de loyer
		/// </summary>
		/// <returns></returns>
		internal bool ValiderSaisie()
		{
			// Valide la saisie si possible
			EndEdit();
			// Returns false without showing any message when the contract or the due date is
			// missing.
			if (Entity != null && Entity.Selection != null && Entity.Selection.Contrat != null && Entity.Selection.Echeance != null)
			{
				// Charge l'exercice sur la date de la contre-partie
				var businessResult = new BusinessResult();
				// The status is set before saving, so the saved due date is marked as entered
				// manually.
				Entity.Selection.Echeance.StatutEcheanceContrat = MoteurComptable.Contrat.EnumStatutEcheanceContrat.EcritureManuelle;
				// This fiscal year comes from the piece date, not from the entry's exercice code
				// used in Afficher, so the two can differ.
				var resultExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(UIContext.DefaultContext.DossierId, Entity.Selection.DatePiece);
				businessResult.Merge(resultExercice);
				if (businessResult.IsSuccess && resultExercice.Value != null)
				{
					BusinessResult echeanceBusinessResult;
					Adaptateur.EnregistrerEcheance(Entity.Selection.Echeance, resultExercice.Value.Id, out echeanceBusinessResult);
					businessResult.Merge(echeanceBusinessResult);
					if (businessResult.IsSuccess)
					{
						var resultatEcriture = new BusinessResult();
						// The output entry is generated only after the due date has been saved
						// successfully.
						_ecritureSortie = Adaptateur.GenererEcriture(Ecriture, Entity.Selection, this, ref resultatEcriture);
						businessResult.Merge(resultatEcriture);
					}
				}

				// Traite le businessResult
				if (!businessResult.IsSuccess)
				{
					// Violations are shown without throwing; if only generation failed, the due
					// date has already been saved.
					Windows.Data.UIBusinessResultHelper.ShowViolations(businessResult, false);
					return false;
				}

				return true;
			}
			return false;
		}

		#endregion

	}
}
