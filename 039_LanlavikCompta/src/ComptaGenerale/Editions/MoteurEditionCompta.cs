namespace Lanlavik.Compta.ComptaGenerale.Editions
{
	using Lanlavik.CFGIP.General.Parametres.Tiers;
	using Lanlavik.ComponentModel;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
	using Lanlavik.Compta.Common.DonneeParametrees;
	using Lanlavik.Compta.Common.PDF;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
	using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
	using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
	using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
	using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
	using Lanlavik.Data;
	using Lanlavik.Reporting.Data;
	using Lanlavik.Reporting.Rendering;
	using NativeInterop = Lanlavik.Reporting.Rendering.NativeInterop;
	using Lanlavik.Windows;
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;

	/// <summary>
	/// Moteur de lancement des éditions.
	/// </summary>
	/// <remarks>L'instance des éditions doit être reconstruite à chaque fois pour 
	/// prendre en compte les derniers jokers (date de rendu, exercice, etc...).</remarks>
	public class MoteurEditionCompta
	{
		#region Attributs

		/// <summary>
		/// Type du rendu graphique.
		/// </summary>
		private TypeRenduGraphique? _typeRendu;

		/// <summary>
		/// Objet contexte.
		/// </summary>
		private ObjectContext _contexteInstanceFor;

		/// <summary>
		/// Document.
		/// </summary>
		internal DocumentRender _documentRenderForRenderAdapter;

		/// <summary>
		/// Valeurs des données paramètrées.
		/// </summary>
		private ValeursDonneesParametreesDataProvider _valeursDonneesParametreesEditionDataProvider;

		/// <summary>
		/// Valeurs jokers.
		/// </summary>
		private ValeurJokers _valeursJokers;

		#endregion

		#region Propriétés

		/// <summary>
		/// Objet contexte.
		/// </summary>
		private ObjectContext ContexteInstanceFor => this._contexteInstanceFor ?? (this._contexteInstanceFor = new ObjectContext(null));

		/// <summary>
		/// Obtient ou définit le code dossier.
		/// </summary>
		public string CodeDossier { get; set; }

		/// <summary>
		/// Obtient ou définit les conversations avec une classe tierce.
		/// </summary>
		public IFournisseurEditionsEtatEtFormes FournisseurEditionsEtatEtFormes { get; set; }

		/// <summary>
		/// Obtient ou définit les critères passés pour la forme.
		/// </summary>
		public CriteresEditionBase Criteres { get; set; }

		/// <summary>
		/// Obtient ou définit les filtres de l'edition
		/// </summary>
		public FiltresEdition Filtres { get; set; }

		/// <summary>
		/// Obtient ou définit les paramètres de rendu.
		/// </summary>
		public ParametresRenduEdition ParametresRendu { get; set; }

		/// <summary>
		/// Obtient ou définit les paramètres d'exportation.
		/// </summary>
		public ParametresExportationEdition ParametresExportation { get; set; }

		/// <summary>
		/// Obtient ou définit les paramètres d'impression.
		/// </summary>
		public PrinterSettings PrinterSettings { get; set; }

		/// <summary>
		/// Obtient ou définit la valeur (facultative) qui sera mentionné dans le bas de page 
		/// Si null, les règles passées dans le fichier de définition seront utilisées
		/// </summary>
		public DestinataireEdition? Destinataire { get; set; }

		/// <summary>
		/// Obtient ou définit le texte au haut des pages.
		/// </summary>
		public string HautDocument { get; set; }

		/// <summary>
		/// Obtient ou définit le texte au bas des pages.
		/// </summary>
		public string BasDocument { get; set; }		

		/// <summary>
		/// Valeurs des données paramètrées.
		/// </summary>
		public ValeursDonneesParametreesDataProvider ValeursDonneesParametreesEditionDataProvider
		{
			// The provider is created lazily through the shared object context on first read,
			// unless one was assigned before.
			get => this._valeursDonneesParametreesEditionDataProvider ?? (this._valeursDonneesParametreesEditionDataProvider = this.ContexteInstanceFor.InstanceFor(ValeursDonneesParametreesDataProvider.DataProviderDescription));
			set => this._valeursDonneesParametreesEditionDataProvider = value;
		}

		/// <summary>
		/// Obtient les valeurs jokers de l'edition à partir des filtres.
		/// </summary>
		public ValeurJokers ValeursJokers
		{
			get
			{
				// Computed at most once per instance and cached; when the rule says no computation
				// is needed the property stays null, so callers must accept a null value.
				if (this._valeursJokers == null && EditionsUIRules.EstCalculValeursJokersNecessaire(this._typeRendu, this.FournisseurEditionsEtatEtFormes))
				{
					// Reads FournisseurEditionsEtatEtFormes.Etat and Filtres, so both must be set
					// before the first read.
					this._valeursJokers = this.RenseignerEntiteJokers(this.FournisseurEditionsEtatEtFormes.Etat, this.Filtres, this.Destinataire);
				}

				return this._valeursJokers;
			}
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// Visualise le détail de l'édition dans une fenêtre modale.
		/// </summary>
		/// <returns>Résultat métier.</returns>
		public BusinessResult VisualiserModale() => this.DemarrerEdition(TypeRenduGraphique.EnModale);

		/// <summary>
		/// Visualise le détail de l'édition dans un nouvel onglet ou fenêtre.
		/// </summary>
		/// <returns>Résultat métier.</returns>
		public BusinessResult Visualiser() => this.DemarrerEdition(TypeRenduGraphique.PourVisualisation);

		/// <summary>
		/// Imprime l'edition.
		/// </summary>
		/// <returns>Résultat métier.</returns>
		public BusinessResult Imprimer() => this.DemarrerEdition(TypeRenduGraphique.PourImpression);

		/// <summary>
		/// Exporte l'edition.
		/// </summary>
		/// <returns>Résultat métier.</returns>
		public BusinessResult Exporter() => this.DemarrerEdition(TypeRenduGraphique.PourExportation);

		/// <summary>
		/// Réalise la préparation de l'édition en vu de son rendu dans un adaptateur de rendu.
		/// </summary>
		/// <param name="typeRenduGraphique">Type du rendu graphique.</param>
		/// <param name="methodeRecupCriteres">Méthode de récupération des critères.</param>
		/// <param name="indexFormeAEditer">Index de la forme en cours d'édition</param>
		/// <param name="nativeGenerateAction">Type d'action sur fichier généré.</param>
		/// <returns>Gestionnaire des événements du rendu du document.</returns>
		internal DocumentRenderEventManager PreparerEditionForRenderAdapter(TypeRenduGraphique? typeRenduGraphique, EventHandler<GenerateCriteresEditionFormeEventArgs> methodeRecupCriteres, int indexFormeAEditer, NativeInterop.NativeGenerateAction nativeGenerateAction)
		{
			// Must be set before ValeursJokers is read below, because the jokers rule depends on
			// the render type and the result is cached afterwards.
			this._typeRendu = typeRenduGraphique;

			// ValeursJokers is read here and may be computed now; later reads in the same instance
			// return this same object.
			return new DocumentRenderEventManager(
				this._documentRenderForRenderAdapter,
				this.Criteres,
				this.Filtres,
				this.FournisseurEditionsEtatEtFormes,
				this.ValeursJokers,
				typeRenduGraphique,
				this.ParametresExportation,
				this.ParametresRendu,
				this.RenseignerEntiteContexteTravailEdition,
				methodeRecupCriteres,
				indexFormeAEditer,
				nativeGenerateAction,
				this.HautDocument,
				this.BasDocument);
		}

		/// <summary>
		/// Lance l'édition.
		/// </summary>
		/// <param name="typeRenduGraphique">Type du rendu graphique.</param>
		/// <returns>Résultat métier avec les avertissements et les erreurs éventuelles.</returns>
		private BusinessResult DemarrerEdition(TypeRenduGraphique typeRenduGraphique)
		{
			BusinessResult result = new BusinessResult();

			// Nothing is rendered when there are neither state-forms nor forms, and an empty
			// successful result is returned.
			if (!this.FournisseurEditionsEtatEtFormes.EtatFormes.IsNullOrEmpty() || !this.FournisseurEditionsEtatEtFormes.Formes.IsNullOrEmpty())
			{
				// The manager is disposed once rendering ends; index 0 starts on the first form.
				using (DocumentRenderEventManager documentRenderEventManager = this.PreparerEditionForRenderAdapter(typeRenduGraphique, this.DoOnNeedCriteresEditionForme, 0, MoteurEditionCompta.ConvertirTypeRenduGraphique(typeRenduGraphique)))
				{
					// Render warnings and errors are merged into the returned result instead of
					// being thrown.
					result.Merge(documentRenderEventManager.Render.Executer(typeRenduGraphique, this.PrinterSettings, this.FournisseurEditionsEtatEtFormes, this.ParametresRendu, this.ParametresExportation, this.ValeursJokers));
				}
			}

			return result;
		}

		/// <summary>
		/// Méthode appelée avant la génération des états et formes.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Argument de l'evenement.</param>
		private void DoOnNeedCriteresEditionForme(object sender, GenerateCriteresEditionFormeEventArgs e)
		{
			// Called per form while generating; a form id not found in EtatFormes leaves the
			// criteria as they were passed.
			EtatForme etatForme = this.FournisseurEditionsEtatEtFormes.EtatFormes.FirstOrDefault(ef => ef.Id.IsEqual(e.EtatFormeId));
			if (etatForme != null)
			{
				bool estMemeTypeForme = EtatRules.EstTypeEtatEquivalentTypeForme(e.IdentEtat.TypeEtat, e.IdentForme.TypeForme);

				// When the stored criteria take priority they replace the event criteria, after
				// being overloaded for the form type if the types match.
				if (etatForme.EstCriterePrioritaire) // Priorité aux critères mentionnés dans les tables d'états et formes
				{
					if (estMemeTypeForme)
					{
						FournisseurDonneesEcriture fournisseurDonneesEcriture = this.ContexteInstanceFor.InstanceFor(FournisseurDonneesEcriture.DefaultDescription);
						// The overload result is merged into the event's result, so a failure here
						// is reported without stopping the replacement below.
						e.BusinessResult.Merge(CriteresEditionRules.SurchargerCriteresFormes(etatForme.CriteresGeneration, e.Criteres, e.IdentForme.TypeForme, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise, fournisseurDonneesEcriture));
					}

					// Replaces the incoming criteria even when the types differ, so no conversion
					// happens on this path.
					e.Criteres = etatForme.CriteresGeneration;
				}
				else
				{
					// Criteria from the caller are kept as they are when the state and form types
					// match; otherwise they are converted to the form's type.
					if (!estMemeTypeForme)
					{
						FournisseurDonneesEcriture fournisseurDonneesEcriture = this.ContexteInstanceFor.InstanceFor(FournisseurDonneesEcriture.DefaultDescription);
						e.Criteres = CriteresEditionRules.ModifierTypeCriteres(e.Criteres, e.IdentForme.TypeForme, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise, fournisseurDonneesEcriture);
					}
				}
			}
		}

		/// <summary>
		/// Convertit le type de rendu des éditions Contenta dans l'enum Lanlavik du moteur de base.
		/// </summary>
		/// <param name="typeRenduGraphique">Type du rendu graphique dans Contenta.</param>
		/// <returns>Type du rendu graphique de Lanlavik.Reporting.DotNet.</returns>
		/// <remarks>On en profite pour "lisser" les valeurs par défaut, les moteurs de rendu WPF, WinForm ayant un comportement par défaut différent de l'activex.</remarks>
		private static NativeInterop.NativeGenerateAction ConvertirTypeRenduGraphique(TypeRenduGraphique typeRenduGraphique)
		{
			// Both on-screen modes map to None, so nothing is printed or exported for them.
			switch (typeRenduGraphique)
			{
				case TypeRenduGraphique.EnModale:
					return NativeInterop.NativeGenerateAction.None;
				case TypeRenduGraphique.PourVisualisation:
					return NativeInterop.NativeGenerateAction.None;
				case TypeRenduGraphique.PourImpression:
					return NativeInterop.NativeGenerateAction.Print;
				case TypeRenduGraphique.PourExportation:
					return NativeInterop.NativeGenerateAction.Export;
				// Any value not listed falls back to None.
				default:
					return NativeInterop.NativeGenerateAction.None;
			}
		}

		/// <summary>
		/// Renseigner l'entité des valeurs jokers.
		/// </summary>
		/// <param name="etat">Objet Etat</param>
		/// <param name="filtres">Filtres de l'edition</param>
		/// <param name="destinataire">Destinataire de l'édition.</param>
		/// <returns>Valeurs jokers.</returns>
		public ValeurJokers RenseignerEntiteJokers(Etat etat, FiltresEdition filtres, DestinataireEdition? destinataire)
		{
			// Built fresh on each call so the latest filters, fiscal year and file data are used.
			ValeurJokers jokers = new ValeurJokers();

			if (destinataire.HasValue)
			{
				jokers.Destinataire = destinataire.Value.GetResourceString();
			}

			// Edition
			jokers.CodeEtat = etat.Code;
			jokers.LibEtat = etat.Libelle;

			// Période d'édition
			jokers.DateDebutEditionN = filtres.DateDebutN;
			jokers.DateFinEditionN = filtres.DateFinN;
			// The edited period and the report period hold the same dates.
			jokers.DateDebutPeriode = filtres.DateDebutN;
			jokers.DateFinPeriode = filtres.DateFinN;

			// Dossier courant
			jokers.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
			if (etat.Version != null)
			{
				jokers.Millesime = etat.Version.Millesime;
			}

			// Exercice de la période éditée
			FiltreExercice filtre = new FiltreExercice { DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise };
			// Looks up the fiscal year that contains the end date of the edited period.
			BusinessResult<Exercice> resultExercice = this.ContexteInstanceFor.InstanceFor(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, jokers.DateFinEditionN);
			if (resultExercice.IsSuccess)
			{
				// A successful lookup may return no fiscal year; the last open year of the file is
				// used then.
				if (resultExercice.Value == null)
				{
					// Si aucun exercice n'est trouvé on récupère le dernier exercice ouvert du dossier.
					resultExercice = this.ContexteInstanceFor.InstanceFor(ExerciceDataProvider.Description).ChargerDernierExerciceOuvert(filtre.DossierId);
				}

				// If the fallback lookup also yields no fiscal year, or if the first lookup
				// failed, the fiscal year fields are left unset.
				if (resultExercice.Value != null)
				{
					jokers.CodeExoFinN = resultExercice.Value.Code;
					jokers.DateDebutExo = resultExercice.Value.DtDeb;
					jokers.DateFinExo = resultExercice.Value.DtFin;
				}
			}

			// Example: an end date in March 2024 gives "202403".
			jokers.AnneeMois = jokers.DateFinEditionN.ToString("yyyyMM", CultureInfo.CurrentCulture);

			// Dossier Permanent
			BusinessResult<DPEntreprise> resultDp = this.ContexteInstanceFor.InstanceFor(DPEntrepriseDataProvider.Description).ChargerDPEntreprise(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise);
			// Fields from the permanent file stay unset when the load fails or returns nothing.
			if (resultDp.IsSuccess && resultDp.Value != null)
			{
				jokers.NomDossier = resultDp.Value.LibelleDossier;
				jokers.NumSiret = resultDp.Value.NumeroSiret;
				jokers.CategorieRevenu = resultDp.Value.CodeCategorieRevenu;
				if (resultDp.Value.Entreprise != null)
				{
					jokers.Groupe = resultDp.Value.Entreprise.CodeGroupe;
					if (resultDp.Value.Entreprise.Site != null)
					{
						jokers.Site = resultDp.Value.Entreprise.Site.CodeSite;
					}
				}

				if (!resultDp.Value.CollaResp.IsNullOrEmpty())
				{
					// Only the first responsible collaborator is kept.
					jokers.CollaResp = resultDp.Value.CollaResp[0].Code;
				}
			}

			jokers.FormeJuridique = this.ChargerCategorieJuridique();

			// Utilisateur courant
			jokers.CodeUtilisateurCourant = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;

			// Chemin de copie des fichiers PDF vers la GED
			jokers.CheminGedEtat = etat.Version?.RepertoirePdfGed;

			return jokers;
		}

		/// <summary>
		/// Charger la catégorie juridique du dossier courant.
		/// </summary>
		/// <returns>Catégorie juridique.</returns>
		private string ChargerCategorieJuridique()
		{
			string resultat = string.Empty;
			// An empty INSEE code skips the lookup and gives an empty string.
			string codeCatJuridiqueInsee = this.ContexteInstanceFor.InstanceFor(ContextDossierCourant.Description).Entreprise.Description.CategorieJuridique;
			if (codeCatJuridiqueInsee.IsNotNullOrEmpty())
			{
				CategorieJuridique categorieJuridique = new CategorieJuridique {CodeInsee = codeCatJuridiqueInsee};
				BusinessResult<CategorieJuridique> resultFormeJuridique = this.ContexteInstanceFor.InstanceFor(ParametresTiersBusinessDataProvider.DefaultDescription).LireCategorieJuridique(categorieJuridique);
				// A failed or empty lookup also gives an empty string, never null.
				if (resultFormeJuridique.IsSuccess && resultFormeJuridique.Value != null)
				{
					resultat = resultFormeJuridique.Value.LibelleCourt;
				}
			}

			return resultat;
		}

		/// <summary>
		/// Réalise la préparation de l'édition en nourissant les paramètres de contexte de travail d'édition.
		/// </summary>
		/// <param name="parametres">Paramètres d'édition dont les paramètres de contexte de travail d'édition doivent être renseignées.</param>
		/// <param name="etatFormeCourante">Etat Forme courante, positionné à null si c'est pas un jeu d'état/forme.</param>
		/// <returns>Paramètres d'édition complétés avec les paramètres de contexte de travail d'édition.</returns>
		private ParametresEdition RenseignerEntiteContexteTravailEdition(ParametresEdition parametres, EtatForme etatFormeCourante)
		{
			// Passed to the render manager as a callback, so it runs for each state-form with the
			// filters and render settings current at that time.
			parametres.DonneeParamCTXNonrequete = EditionsUIRules.ConstruireEntiteContexteTravailEdition(this.FournisseurEditionsEtatEtFormes.Etat, etatFormeCourante, this.Filtres, this.ParametresRendu);
			return parametres;
		}

		/// <summary>
		/// Restreindre la liste des état formes par conditions.
		/// </summary>
		/// <param name="listeCEtatForme"> Liste des CEtatForme</param>
		/// <param name="dataProviderValeurs">Fournisseur de données paramétrées.</param>
		/// <param name="utiliserDonneesParametrees">Utiliser donnée parmétrées.</param>
		/// <returns>Liste des CEtatForme restreinte et businessresult.</returns>
		public static BusinessResult<List<CEtatForme>> RestreindreListeEtatFormesParCondition(IEnumerable<CEtatForme> listeCEtatForme, ValeursDonneesParametreesDataProvider dataProviderValeurs, UtiliserValeursBase utiliserDonneesParametrees)
		{
			BusinessResult<List<CEtatForme>> result = new BusinessResult<List<CEtatForme>>();
			// A null or empty input gives a result whose Value stays null.
			if (!listeCEtatForme.IsNullOrEmpty())
			{
				// Only conditions that are parameterised-data expressions need their values
				// loaded.
				IEnumerable<string> listeDonneeParametree = DonneesParametreesRules.ConstruireListeDonneesParametreesACharger(listeCEtatForme.Where(cEtatForme => MoteurEditionComptaRules.EstExpressionDonneeParametree(cEtatForme.Condition)).ToList());

				// With nothing to load, every entry is kept unfiltered.
				if (listeDonneeParametree.IsNullOrEmpty())
				{
					result.Value = new List<CEtatForme>();
					result.Value.AddRange(listeCEtatForme);
				}
				else
				{
					BusinessResult resultCharger = dataProviderValeurs.ChargerValeurs(listeDonneeParametree, utiliserDonneesParametrees);
					result.Merge(resultCharger);
					// Checks the merged result, so a load failure skips the condition filter and
					// leaves Value null.
					if (result.IsSuccess)
					{
						BusinessResult<List<CEtatForme>> resultConstruire = DonneesParametreesRules.ConstruireListeEtatFormeAutoriseParCondition(dataProviderValeurs.RecupererValeur, listeCEtatForme);
						result.Merge(resultConstruire);
						if (resultConstruire.IsSuccess)
						{
							result.Value = resultConstruire.Value;
						}
					}
				}

				// Sorted by NrOrd whatever path filled the list; a null or empty Value is left
				// unchanged.
				if (result.Value.HasElement())
				{
					result.Value = result.Value.OrderBy(ef => ef.NrOrd).ToList();
				}
			}

			return result;
		}

		#endregion
	}
}
