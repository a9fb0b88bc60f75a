/*
 * Converts a leasing contract between its screen model (ContratSaisieVisuel with its échéance,
 * modalité and amortissement lines) and the business entities sent to the contract and visa
 * services, and runs the screen-side checks and schedule calculations. The
 * ValoriserEntiteMetierAPartirEntiteVisuel overloads build or refill each business part from the
 * screen model. A part whose required fields are missing yields null and records a violation in a
 * BusinessResult passed by ref. The ValoriserVisuelAPartirMetier overloads go the other way after
 * a load or a calculation. The public methods convert their input, call ContratRules, the schedule
 * and depreciation rules or a service proxy, then convert the result back. They share the current
 * folder context, ContextDossierCourant for TVA and rounding, and the contract preferences
 * singleton.
 */
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Immobilisation;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Compta.MoteurComptable.Immobilisation;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using IW = Lanlavik.Windows;
using SC = Lanlavik.Compta.MoteurComptable.Contrat;
using SI = Lanlavik.Compta.MoteurComptable.Immobilisation;
using ComptaGenerale = Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs
{
	/// <summary>
	/// Dependencies such as the folder context and the data providers are resolved through
	/// InstanceFor with each type's Description key, so no field holds them. Every lookup therefore
	/// reflects the folder that is current at call time.
	/// </summary>
	public class SaisieContratAdaptateur : Adaptateur<SaisieContratAdaptateur>
	{
		/// <summary>
		/// Read from the current-folder context on every access. It gates the TVA fields in both
		/// conversion directions and is passed to ContratRules.SaisirTVA and
		/// ContratRules.CalculerTVA.
		/// </summary>
		public bool DossierGereTVA
		{
			get
			{
				ContextDossierCourant ctx = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
				return ctx.GereTVA;
			}
		}

		/// <summary>
		/// Number of decimals passed to EcheancierComptaRules.CalculEcheancier by both
		/// CalculerEcheancier and RecalculerEcheancier, so computed schedule amounts follow the
		/// folder's rounding setting.
		/// </summary>
		public short NombreDecimalesArrondiMontant
		{
			get
			{
				ContextDossierCourant ctx = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
				return ctx.NombreDecimalesArrondiMontant;
			}

		}
    
    /// <summary>
    /// Taken from the default UI context, unlike the TVA and rounding settings above, which come
    /// from ContextDossierCourant.
    /// </summary>
    public string CodeDossier
    	  {
      	  get{
        		return Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CodeDossier;
      	  }
    	  }

		/// <summary>
		/// A missing preference value counts as false. Together with the immobilisation account,
		/// this flag decides through ContratRules.InstancierPartieImmoContrat whether the
		/// fixed-asset part is built when saving and whether it is checked in Verifier.
		/// </summary>
		public bool GestionImmo
		{
			get
			{
				// Both HasValue and Value are tested, so a null preference and an explicit false
				// give the same result.
				if (ManagerPreferenceContrat.Instance.EntitePreference.GestionImmo.HasValue && ManagerPreferenceContrat.Instance.EntitePreference.GestionImmo.Value)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Loads exercises for the depreciation period criteria, for the start date of displayed
		/// depreciation lines and for the last-exercise check in Verifier.
		/// </summary>
		public ExerciceDataProvider ExerciceDataProvider
		{
			get { return this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
		}
		
		/// <summary>
		/// Only Verifier uses this provider, to load the contract account selected on screen before
		/// the account rule checks it.
		/// </summary>
		public CompteContratDataProvider CompteContratDataProvider
		{
			get { return this.InstanceFor<CompteContratDataProvider>(CompteContratDataProvider.Description); }
		}
		#region Manager --> UI
		#region Contrat

		/// <summary>
		/// Builds the complete Contrat sent by Enregistrer. Missing ids or exercise throw, while
		/// missing business fields only add violations to br and leave the matching part null, so
		/// every part is still attempted and all violations are collected in one pass. Enregistrer
		/// then checks br before calling the service. Several sub-builders read Nullable.Value
		/// without checking it, so the periodicity, period count and first dates must be filled in
		/// before saving.
		/// </summary>
		private Contrat ValoriserEntiteMetierAPartirEntiteVisuel(Contrat contratMetier, ContratSaisieVisuel contratVisuel, ref BusinessResult br)
		{
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			// Nullable<Guid>.Equals compares the wrapped value, so this rejects both a missing id
			// and Guid.Empty.
			if (!contratVisuel.Id.HasValue || contratVisuel.Id.Equals(Guid.Empty))
			{
				throw new ArgumentException("contratVisuel.Id = null", "contratVisuel");
			}
			if (!contratVisuel.ExerciceId.HasValue || contratVisuel.ExerciceId.Equals(Guid.Empty))
			{
				throw new ArgumentException("contratVisuel.ExerciceId = null", "contratVisuel");
			}
			if (!contratVisuel.Exercice.HasValue)
			{
				throw new ArgumentException("contratVisuel.Exercice = null", "contratVisuel");
			}

			// A caller may pass an existing Contrat to refill it in place. Enregistrer passes
			// null, so a new one is created.
			if (contratMetier == null)
			{
				contratMetier = new Contrat();
			}
			contratMetier.Id = contratVisuel.Id.Value;
			// Domain and folder come from the UI context, not from the screen model, so a contract
			// is always saved under the folder that is currently open.
			contratMetier.DomaineId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdDomaine;
			contratMetier.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			contratMetier.ExerciceId = contratVisuel.ExerciceId.Value;
			contratMetier.Exercice = contratVisuel.Exercice.Value;
			contratMetier.ProvenanceContrat = contratVisuel.Provenance;

			// Missing modification dates become DateTime.MinValue here. The visa variant instead
			// leaves them untouched when absent.
			contratMetier.DateModifCriteresEcheancier = (contratVisuel.DateModifCriteresEcheancier.HasValue) ? contratVisuel.DateModifCriteresEcheancier.Value : DateTime.MinValue;
			contratMetier.DateModifDescription = (contratVisuel.DateModifDescription.HasValue) ? contratVisuel.DateModifDescription.Value : DateTime.MinValue;
			contratMetier.DateModifEcheancier = (contratVisuel.DateModifEcheancier.HasValue) ? contratVisuel.DateModifEcheancier.Value : DateTime.MinValue;
			contratMetier.DateModifImmobilisation = (contratVisuel.DateModifImmobilisation.HasValue) ? contratVisuel.DateModifImmobilisation.Value : DateTime.MinValue;

			// Returns null with a violation when the realisation date or contract type is missing.
			// Because br is shared, a violation added here also stops the échéance and modalité
			// lists below from being filled, since those lists only add items while br is null or
			// successful.
			contratMetier.Description = ValoriserEntiteMetierAPartirEntiteVisuel(contratMetier.Description, contratVisuel, ref br);

			// The contract-level criteria overload takes ref br, so violations from missing
			// modalité dates or amounts reach the caller. The accounting overload used by the
			// calculations can instead ignore them.
			contratMetier.CriteresCalculEcheancier = ValoriserEntiteMetierAPartirEntiteVisuel(contratMetier.CriteresCalculEcheancier, contratVisuel, ref br);

			// The échéance list is filled only while br holds no violation. If an earlier part
			// already failed, the saved schedule list is empty.
			contratMetier.Echeancier = ValoriserEntiteMetierAPartirEntiteVisuel(contratMetier.Echeancier, contratVisuel.Echeances, contratVisuel, ref br);

			// Null when immobilisation management is off or the rules reject the immobilisation
			// account, in which case no fixed-asset part is sent.
			contratMetier.ImmoContrat = ValoriserEntiteMetierAPartirEntiteVisuel(contratMetier.ImmoContrat, contratVisuel, ref br);
			contratMetier.TaxeFonciere = ValoriserEntiteMetierAPartirEntiteVisuel(contratMetier.TaxeFonciere, contratVisuel);
			contratMetier.VehiculeParticulier = ValoriserEntiteMetierAPartirEntiteVisuel(contratMetier.VehiculeParticulier, contratVisuel);
					
			// Without the analytic-label right the analytic part is not filled. Enregistrer also
			// removes the analytic flag from the save extent in that case.
			if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueEtiquette))
			{
				contratMetier.Analytique = ValoriserEntiteMetierAPartirEntiteVisuel(contratMetier.Analytique, contratVisuel);
			}

			return contratMetier;
		}

		/// <summary>
		/// Lighter mapping used only by PoserVisa and DeposerVisa. It carries the identity, folder,
		/// exercise and modification dates needed to record a visa, but no description, schedule or
		/// fixed-asset data. It is static and takes no BusinessResult, so nothing here can add
		/// violations.
		/// </summary>
		private static Contrat ValoriserEntiteMetierAPartirEntiteVisuelPourVisa(Contrat contratMetier, ContratSaisieVisuel contratVisuel)
		{
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (!contratVisuel.Id.HasValue || contratVisuel.Id.Equals(Guid.Empty))
			{
				throw new ArgumentException("contratVisuel.Id = null", "contratVisuel");
			}
			if (!contratVisuel.ExerciceId.HasValue || contratVisuel.ExerciceId.Equals(Guid.Empty))
			{
				throw new ArgumentException("contratVisuel.ExerciceId = null", "contratVisuel");
			}
			if (!contratVisuel.Exercice.HasValue)
			{
				throw new ArgumentException("contratVisuel.Exercice = null", "contratVisuel");
			}

			if (contratMetier == null)
			{
				contratMetier = new Contrat();
			}
			contratMetier.Id = contratVisuel.Id.Value;
			contratMetier.DomaineId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdDomaine;
			contratMetier.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			contratMetier.ExerciceId = contratVisuel.ExerciceId.Value;
			contratMetier.Exercice = contratVisuel.Exercice.Value;
			contratMetier.ProvenanceContrat = contratVisuel.Provenance;

			// Each modification date is copied only when present, so on a reused instance an
			// absent date keeps its previous value instead of becoming DateTime.MinValue as in the
			// full mapping.
			if (contratVisuel.DateModifDescription.HasValue)
			{
				contratMetier.DateModifDescription = contratVisuel.DateModifDescription.Value;
			}
			if (contratVisuel.DateModifImmobilisation.HasValue)
			{
				contratMetier.DateModifImmobilisation = contratVisuel.DateModifImmobilisation.Value;
			}
			if (contratVisuel.DateModifCriteresEcheancier.HasValue)
			{
				contratMetier.DateModifCriteresEcheancier = contratVisuel.DateModifCriteresEcheancier.Value;
			}
			if (contratVisuel.DateModifEcheancier.HasValue)
			{
				contratMetier.DateModifEcheancier = contratVisuel.DateModifEcheancier.Value;
			}

			return contratMetier;
		}
		#endregion Contrat
		#region DescriptionContrat

		/// <summary>
		/// Fills the description part. It returns null and records an Error violation when the
		/// realisation date or contract type is missing. The other fields are copied as they are,
		/// except the TVA group, which depends on the folder setting and on the TVA entry right.
		/// </summary>
		private DescriptionContrat ValoriserEntiteMetierAPartirEntiteVisuel(DescriptionContrat descriptionContratMetier, ContratSaisieVisuel contratVisuel, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			// Si les champs nécessaires sont vides, on considère l'instanciation impossible d'où le return null
			if (!contratVisuel.DateRealisation.HasValue)
			{
				// The violation is attached to the DateRealisation property of the screen model so
				// the screen can point at the field.
				BusinessResultHelperCompta.AddViolation(ref br, contratVisuel, ContratSaisieVisuel.Propriete.DateRealisation,
					BusinessErrorKindsCompta.Contrats.DateRealisationNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRealisationNonRenseignee);
				return null;
			}
			if (!contratVisuel.TypeContrat.HasValue)
			{
				BusinessResultHelperCompta.AddViolation(ref br, contratVisuel, ContratSaisieVisuel.Propriete.TypeContrat,
					BusinessErrorKindsCompta.Contrats.TypeContratNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.TypeContratNonRenseigne);
				return null;
			}
			
			if (descriptionContratMetier == null)
			{
				descriptionContratMetier = new DescriptionContrat();
			}
			descriptionContratMetier.Simulation = contratVisuel.Simulation;
			// CompteContratId is read with Value, so a contract with no account throws here.
			// Verifier reports the missing account as a violation beforehand.
			descriptionContratMetier.CompteContratId = contratVisuel.CompteContratId.Value;
			descriptionContratMetier.CompteFournisseur = contratVisuel.NumeroCompteFournisseur;
			descriptionContratMetier.CompteFournisseurId = contratVisuel.CompteFournisseurId;
			descriptionContratMetier.DateRealisation = contratVisuel.DateRealisation.Value;
			descriptionContratMetier.Libelle = contratVisuel.Libelle;
			descriptionContratMetier.MontantOrigine = contratVisuel.MontantOrigine;			
			descriptionContratMetier.Numero = contratVisuel.Numero;
			descriptionContratMetier.NumeroOrdre = contratVisuel.NumeroOrdre;
			descriptionContratMetier.Commentaire = contratVisuel.Commentaire;
			descriptionContratMetier.PlafonnementDeductLoyers = contratVisuel.PlafonnementDeductabiliteLoyers;
			descriptionContratMetier.OrganismeLoueur = contratVisuel.OrganismeLoueur;

			// When the folder does not manage TVA, all three TVA fields are cleared. This keeps a
			// reused description from carrying TVA values entered while the setting was different.
			if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA)
			{
				// The non-recoverable flag is copied whatever the TVA entry right, while the rate
				// and amount below depend on that right.
				descriptionContratMetier.TVANonRecuperable = contratVisuel.TVANonRecuperable;
				// DANGER : Attention à l'ordre des tests à ce niveau --> priorité DossierGereTVA
				if (ContratRules.SaisirTVA(DossierGereTVA) == RightType.Update)
				{
					// Without the Update right, TVAId and MontantTVA keep their current values:
					// null on a new description, the previous values on a reused one.
					descriptionContratMetier.TVAId = contratVisuel.TVAId;
					descriptionContratMetier.MontantTVA = contratVisuel.MontantTVA;
				}
			}
			else
			{
				descriptionContratMetier.TVAId = null;
				descriptionContratMetier.TVANonRecuperable = null;
				descriptionContratMetier.MontantTVA = null;
			}

			descriptionContratMetier.TypeBienContrat = contratVisuel.TypeBien;
			descriptionContratMetier.TypeContrat = contratVisuel.TypeContrat.Value;
			// The screen fields SIGRetraite and CoefficientSIGRetraite land on CoefficientSIG and
			// PourcentageLoyerPasserEnAmort. ValoriserVisuelAPartirMetier reads the same pairs
			// back, so a load-save round trip keeps each value in its field.
			descriptionContratMetier.CoefficientSIG = contratVisuel.SIGRetraite;
			descriptionContratMetier.PourcentageLoyerPasserEnAmort = contratVisuel.CoefficientSIGRetraite;
			descriptionContratMetier.Groupe = contratVisuel.Groupe;
			descriptionContratMetier.Etablissement = contratVisuel.Etablissement;
			

			return descriptionContratMetier;
		}
		#endregion DescriptionContrat

		#region CriteresCalculEcheancier
		/// <summary>
		/// Copies the buyback amount, buyback date and termination date without any check. Null
		/// values pass through, meaning no buyback or termination is planned.
		/// </summary>
		private static Lanlavik.Compta.MoteurComptable.Contrat.LeveeOptionResiliationContrat ValoriserEntiteMetierAPartirEntiteVisuel(Lanlavik.Compta.MoteurComptable.Contrat.LeveeOptionResiliationContrat leveeOptionResiliationMetier, ContratSaisieVisuel contratVisuel)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (leveeOptionResiliationMetier == null)
			{
				leveeOptionResiliationMetier = new Lanlavik.Compta.MoteurComptable.Contrat.LeveeOptionResiliationContrat();
			}
			leveeOptionResiliationMetier.MontantRachat = contratVisuel.MontantRachat;
			leveeOptionResiliationMetier.DateRachat = contratVisuel.DateRachat;
			leveeOptionResiliationMetier.DateResiliation = contratVisuel.DateResiliation;
			return leveeOptionResiliationMetier;
		}
    
    /// <summary>
    /// Fills the analytic part. Its affectation list is never left null: an empty or missing screen
    /// list becomes a new empty list, so the service always receives a list to save.
    /// </summary>
    private static AnalytiqueContrat ValoriserEntiteMetierAPartirEntiteVisuel(AnalytiqueContrat analytique, ContratSaisieVisuel contratVisuel)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
            if (!contratVisuel.Id.HasValue
				|| contratVisuel.Id.Equals(Guid.Empty))
			{
				throw new ArgumentException("echeanceVisuel.Id = null", "contratVisuel");
			}

			if (analytique == null)
			{
				analytique = new AnalytiqueContrat();
			}
			// EnumerableHelper.IsNullOrEmpty treats null and empty alike, so both take the
			// empty-list branch.
			if(!EnumerableHelper.IsNullOrEmpty(contratVisuel.Affectations))
      {
        analytique.Affectations = contratVisuel.Affectations;
      }
			else
      {
        analytique.Affectations=new List<ComptaGenerale.Analytiques.LigneAffectationAnalytique>();
      }
			analytique.ContratId = contratVisuel.Id.Value;
			return analytique;
		}

		/// <summary>
		/// Simple schedule criteria shared by both criteria overloads. Periodicite, NombrePeriodes,
		/// DatePremiereFacture and DateDebutPremierePeriodeLoyer are read with Value, so each must
		/// be set or Nullable throws InvalidOperationException. contratVisuel is not checked here;
		/// both callers check it first.
		/// </summary>
		private static SC.CriteresSimplesCalculEcheancierContratComptable ValoriserEntiteMetierAPartirEntiteVisuel(SC.CriteresSimplesCalculEcheancierContratComptable criteresSimples, ContratSaisieVisuel contratVisuel)
		{
			if (criteresSimples == null)
			{
				criteresSimples = new SC.CriteresSimplesCalculEcheancierContratComptable();
			}
			criteresSimples.PeriodiciteContrat = contratVisuel.Periodicite.Value;
			criteresSimples.PeriodiciteContrat = contratVisuel.Periodicite.Value;
			criteresSimples.NbPeriode = contratVisuel.NombrePeriodes.Value;
			criteresSimples.AmortirEcheance1DureeTotale = contratVisuel.AmortirEcheance1DureeTotale;
			criteresSimples.Date1ereFacture = contratVisuel.DatePremiereFacture.Value;
			criteresSimples.DateDebut1erePeriodeLoyer = contratVisuel.DateDebutPremierePeriodeLoyer.Value;
			criteresSimples.FinPeriodeFinMois = contratVisuel.FinPeriodeFinMois;
			return criteresSimples;
		}

		/// <summary>
		/// Accounting criteria used by CalculerEcheancier and RecalculerEcheancier. Both pass true
		/// for ignorerErreursModalites, and the simple and buyback builders take no BusinessResult,
		/// so in that use nothing here writes to br.
		/// </summary>
		private static SC.CriteresCalculEcheancierContratComptable ValoriserEntiteMetierAPartirEntiteVisuel(SC.CriteresCalculEcheancierContratComptable criteresComptables, ContratSaisieVisuel contratVisuel, bool ignorerErreursModalites, ref BusinessResult br)
		{
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (criteresComptables == null)
			{
				criteresComptables = new SC.CriteresCalculEcheancierContratComptable();
			}
			criteresComptables.CriteresSimple = ValoriserEntiteMetierAPartirEntiteVisuel(criteresComptables.CriteresSimple, contratVisuel);
			criteresComptables.LeveeOptionResiliation = ValoriserEntiteMetierAPartirEntiteVisuel(criteresComptables.LeveeOptionResiliation, contratVisuel);
			// Invalid modalités are skipped by the list builder. When errors are ignored, their
			// violations are dropped instead of merged into br.
			criteresComptables.ModalitePaiement = ValoriserEntiteMetierAPartirEntiteVisuel(criteresComptables.ModalitePaiement, contratVisuel.ModalitesPaiementLoyers, ignorerErreursModalites, ref br);
			return criteresComptables;
		}
		/// <summary>
		/// Contract-level criteria used when saving. Unlike the accounting variant, modalité
		/// violations always flow into br.
		/// </summary>
		private static CriteresCalculEcheancierContrat ValoriserEntiteMetierAPartirEntiteVisuel(CriteresCalculEcheancierContrat criteres, ContratSaisieVisuel contratVisuel, ref BusinessResult br)
		{
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (criteres == null)
			{
				criteres = new CriteresCalculEcheancierContrat();
			}

			criteres.CriteresSimples = ValoriserEntiteMetierAPartirEntiteVisuel(criteres.CriteresSimples, contratVisuel);
			criteres.LeveeOptionResiliation = ValoriserEntiteMetierAPartirEntiteVisuel(criteres.LeveeOptionResiliation, contratVisuel);
			// Goes through the ModalitePaiementContrat list overload, which wraps each accounting
			// modalité with its own id and the contract id.
			criteres.ModalitePaiement = ValoriserEntiteMetierAPartirEntiteVisuel(criteres.ModalitePaiement, contratVisuel, contratVisuel.ModalitesPaiementLoyers, ref br);
			return criteres;
		}
		#region ModalitePaiementContrat
		/// <summary>
		/// Rebuilds the contract modalité list sorted by payment date. A reused list is cleared
		/// first, so stale entries never survive. Items are added only while br is null or
		/// successful, so once any violation exists (from this loop or an earlier part of the
		/// contract) the remaining modalités are left out.
		/// </summary>
		private static List<ModalitePaiementContrat> ValoriserEntiteMetierAPartirEntiteVisuel(List<ModalitePaiementContrat> modalitesMetier, ContratSaisieVisuel contratVisuel, List<ModalitePaiementLoyerVisuel> modalitesVisuel, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (modalitesVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (modalitesMetier == null)
			{
				modalitesMetier = new List<ModalitePaiementContrat>();
			}
			else
			{
				modalitesMetier.Clear();
			}
			// OrderBy on a nullable date places modalités with no payment date first. Those
			// produce a violation in the single-item builder.
			foreach (ModalitePaiementLoyerVisuel modaliteVisuel in modalitesVisuel.OrderBy(m => m.DatePaiement))
			{
				// A new business object is built for every line because null is passed. Existing
				// business modalités are never refilled.
				ModalitePaiementContrat modaliteMetier = ValoriserEntiteMetierAPartirEntiteVisuel(null, contratVisuel, modaliteVisuel, ref br);
				if (modaliteMetier != null)
				{
					if (br == null || br.IsSuccess)
					{
						modalitesMetier.Add(modaliteMetier);
					}
				}
			}
			return modalitesMetier;
		}

		/// <summary>
		/// Wraps one screen modalité. It throws when the modalité or contract id is missing, and
		/// delegates the amounts and date to the accounting overload.
		/// </summary>
		private static ModalitePaiementContrat ValoriserEntiteMetierAPartirEntiteVisuel(ModalitePaiementContrat modalite, ContratSaisieVisuel contratVisuel, ModalitePaiementLoyerVisuel modaliteVisuel, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (modaliteVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (!modaliteVisuel.Id.HasValue)
			{
				throw new ArgumentException("modaliteVisuel.Id = null", "modaliteVisuel");
			}
			if (!contratVisuel.Id.HasValue || contratVisuel.Id.Equals(Guid.Empty))
			{
				throw new ArgumentException("contratVisuel.Id = null", "contratVisuel");
			}

			if (modalite == null)
			{
				modalite = new ModalitePaiementContrat();
			}

			modalite.Id = modaliteVisuel.Id.Value;
			modalite.ContratId = contratVisuel.Id.Value;
			// The accounting part may come back null when the date or amount is missing. The
			// wrapper is still returned, and the list builder then skips it because br is no
			// longer successful.
			modalite.ModalitePaiementComptable = ValoriserEntiteMetierAPartirEntiteVisuel(modalite.ModalitePaiementComptable, modaliteVisuel, ref br);
			return modalite;
		}
		#endregion ModalitePaiementContrat
		#region ModalitePaiement
		/// <summary>
		/// Rebuilds the accounting modalité list sorted by payment date. Each line gets its own
		/// temporary result, so a bad line does not stop later good lines from being added. All
		/// violations are merged into br unless ignorerErreurs is true, in which case invalid lines
		/// are silently skipped.
		/// </summary>
		private static List<SC.ModalitePaiementContratComptable> ValoriserEntiteMetierAPartirEntiteVisuel(List<SC.ModalitePaiementContratComptable> modalitesMetier, List<ModalitePaiementLoyerVisuel> modalitesVisuel, bool ignorerErreurs, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (modalitesVisuel == null)
			{
				throw new ArgumentNullException("modalitesVisuel");
			}
			if (modalitesMetier == null)
			{
				modalitesMetier = new List<SC.ModalitePaiementContratComptable>();
			}
			else
			{
				modalitesMetier.Clear();
			}

			foreach (ModalitePaiementLoyerVisuel modaliteVisuel in modalitesVisuel.OrderBy(m => m.DatePaiement))
			{
				// Reset for every line. Otherwise one line's violation would make every later line
				// look invalid.
				BusinessResult brTemporaire = null;
				SC.ModalitePaiementContratComptable modaliteMetier = ValoriserEntiteMetierAPartirEntiteVisuel(null, modaliteVisuel, ref brTemporaire);
				
				// L'instanciation a été faite
				if (modaliteMetier != null)
				{
					// Point 1 :
					// On voit si il y a aucune violation lié à l'instanciation.
					// Dans ce cas, l'instanciation est OK --> On ajoute la modalité à la liste
					// Après l'instanciation, aucun test n'est à faire
					
					// Point 2 :
					// S'il y a des violations, pas de ValoriserEntiteMetierAPartirEntiteVisuel pour la modalité parcourue dans la liste...
					// ...mais on continue à parcourir la liste pour remonter tous les violations possibles 
					// dans le IF ci-dessous du MergeViolations 
					if (brTemporaire == null || brTemporaire.IsSuccess)
					{
						modalitesMetier.Add(modaliteMetier);
					}
				}

				// The merge happens whether or not the line was added, so with ignorerErreurs
				// false every faulty line contributes its violation.
				if (brTemporaire != null && !ignorerErreurs)
				{
					// br is created only when there is something to merge, so a clean run leaves a
					// null br null.
					if (br == null)
					{
						br = new BusinessResult();
					}
					br.Merge(brTemporaire);
				}
			}
			return modalitesMetier;
		}

		/// <summary>
		/// Returns null with an Error violation on the missing property when the payment date or
		/// rent amount is absent. The insurance and annex service amounts are optional and copied
		/// as they are.
		/// </summary>
		private static SC.ModalitePaiementContratComptable ValoriserEntiteMetierAPartirEntiteVisuel(SC.ModalitePaiementContratComptable modaliteComptable, ModalitePaiementLoyerVisuel modaliteVisuel, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (modaliteVisuel == null)
			{
				throw new ArgumentNullException("modaliteVisuel");
			}
			// Si les champs nécessaires sont vides, on considère l'instanciation impossible d'où le return null
			if (!modaliteVisuel.DatePaiement.HasValue)
			{
				BusinessResultHelperCompta.AddViolation(ref br, modaliteVisuel, ModalitePaiementLoyerVisuel.Propriete.DatePaiement,
					BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementDatePaiementNonRenseigne, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.DatePaiementNonRenseigne);
				return null;
			}
			if (!modaliteVisuel.Montant.HasValue)
			{
				BusinessResultHelperCompta.AddViolation(ref br, modaliteVisuel, ModalitePaiementLoyerVisuel.Propriete.Montant,
					BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementMontantLoyerNonRenseigne, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.MontantLoyerNonRenseigne);
				return null;
			}

			if (modaliteComptable == null)
			{
				modaliteComptable = new SC.ModalitePaiementContratComptable();
			}

			modaliteComptable.MontantAssurance = modaliteVisuel.Assurance;
			modaliteComptable.DatePaiement = modaliteVisuel.DatePaiement.Value;
			modaliteComptable.MontantLoyer = modaliteVisuel.Montant.Value;
			modaliteComptable.MontantPrestationAnnexe = modaliteVisuel.PrestationAnnexe;
			return modaliteComptable;
		}

		#endregion ModalitePaiement
		#endregion CriteresCalculEcheancier
		#region EcheanceContratComptable

		/// <summary>
		/// Wraps one screen échéance with its id, the contract id and the current folder. The
		/// accounting content comes from the SC échéance overload. Missing ids throw rather than
		/// add violations.
		/// </summary>
		private EcheanceContrat ValoriserEntiteMetierAPartirEntiteVisuel(EcheanceContrat echeance, ContratSaisieVisuel contratVisuel, EcheanceContratVisuel echeanceVisuel)
		{
			// Validation des paramètres d'entrées
			if (echeanceVisuel == null)
			{
				throw new ArgumentNullException("echeanceVisuel");
			}
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (!echeanceVisuel.Id.HasValue || echeanceVisuel.Id.Equals(Guid.Empty))
			{
				throw new ArgumentException("echeanceVisuel.Id = null", "echeanceVisuel");
			}
			if (!contratVisuel.Id.HasValue || contratVisuel.Id.Equals(Guid.Empty))
			{
				throw new ArgumentException("contratVisuel.Id = null", "contratVisuel");
			}

			if (echeance == null)
			{
				echeance = new EcheanceContrat();
			}

			echeance.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			echeance.Id = echeanceVisuel.Id.Value;
			echeance.ContratId = contratVisuel.Id.Value;
			echeance.EcheanceComptable = ValoriserEntiteMetierAPartirEntiteVisuel(echeance.EcheanceComptable, contratVisuel, echeanceVisuel);
			return echeance;
		}

		/// <summary>
		/// Refreshes the business depreciation line held by a screen line by setting its id and
		/// contract id. The other fields, such as amounts and periods, are left as the depreciation
		/// calculation produced them.
		/// </summary>
		private static AmortissementImmoContrat ValoriserEntiteMetierAPartirEntiteVisuel(AmortissementImmoContrat amortissement, ContratSaisieVisuel contratVisuel, LigneAmortissementContratVisuel amortissementVisuel)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (!contratVisuel.Id.HasValue || contratVisuel.Id.Equals(Guid.Empty))
			{
				throw new ArgumentException("contratVisuel.Id = null", "contratVisuel");
			}

			if (amortissement == null)
			{
				amortissement = new AmortissementImmoContrat();
			}

			// The screen line's Id is read with Value, so each line must carry an id. Lines built
			// by ValoriserVisuelAPartirMetier always get one.
			amortissement.Id = amortissementVisuel.Id.Value;
			amortissement.ImmoContratContratId = contratVisuel.Id.Value;
			
			return amortissement;
		}

		/// <summary>
		/// Copies one échéance's accounting fields. Missing dates become DateTime.MinValue through
		/// GetValueOrDefault. MontantTVA is kept only when ContratRules.CalculerTVA grants Update
		/// from the folder TVA setting, the recoverable-TVA flag and the type of good; otherwise it
		/// is cleared to null.
		/// </summary>
		private SC.EcheanceContratComptable ValoriserEntiteMetierAPartirEntiteVisuel(SC.EcheanceContratComptable echeance, ContratSaisieVisuel contratVisuel, EcheanceContratVisuel echeanceVisuel)
		{
			// Validation des paramètres d'entrées
			if (echeanceVisuel == null)
			{
				throw new ArgumentNullException("echeanceVisuel");
			}
			if (!echeanceVisuel.Id.HasValue || echeanceVisuel.Id.Equals(Guid.Empty))
			{
				throw new ArgumentException("echeanceVisuel.Id = null", "echeanceVisuel");
			}

			if (echeance == null)
			{
				echeance = new SC.EcheanceContratComptable();
			}

			echeance.NumeroOrdre = echeanceVisuel.NumeroOrdre;
			echeance.DateDebutPeriode = echeanceVisuel.DateDebutPeriode.GetValueOrDefault();
			echeance.DateFacture = echeanceVisuel.DateFacture.GetValueOrDefault();
			echeance.DateFinPeriode = echeanceVisuel.DateFinPeriode.GetValueOrDefault();			
			echeance.MontantAssurance = echeanceVisuel.MontantAssurance;
			echeance.MontantLoyer = echeanceVisuel.MontantLoyer;
			echeance.MontantPrestationAnnexe = echeanceVisuel.MontantPrestationAnnexe;
			// The flag is negated because the rule takes whether TVA is recoverable, while the
			// screen stores whether it is not.
			if (ContratRules.CalculerTVA(DossierGereTVA, !contratVisuel.TVANonRecuperable, contratVisuel.TypeBien)  == RightType.Update)
			{
				echeance.MontantTVA = echeanceVisuel.MontantTVA;
			}
			else
			{
			    echeance.MontantTVA = null;
			}
			echeance.StatutEcheanceContrat = echeanceVisuel.StatutEcheance;

			return echeance;
		}
		/// <summary>
		/// Rebuilds the échéance list in screen order, clearing a reused list first. br is not
		/// changed inside the loop, so the result is all or nothing: every échéance when br is null
		/// or successful on entry, none otherwise. The verification and date helpers pass a null br
		/// to always get the full list.
		/// </summary>
		private List<EcheanceContrat> ValoriserEntiteMetierAPartirEntiteVisuel(List<EcheanceContrat> echeancesMetier, List<EcheanceContratVisuel> echeancesVisuel, ContratSaisieVisuel contratVisuel, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (echeancesVisuel == null)
			{
				throw new ArgumentNullException("echeancesVisuel");
			}
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}

			if (echeancesMetier == null)
			{
				echeancesMetier = new List<EcheanceContrat>();
			}
			else
			{
				echeancesMetier.Clear();
			}
			foreach (EcheanceContratVisuel echeanceVisuel in echeancesVisuel)
			{
				// The cast selects the EcheanceContrat overload. Both the EcheanceContrat and SC
				// échéance overloads take an échéance, a contract and an échéance line, so a bare
				// null would be ambiguous.
				EcheanceContrat echeanceMetier = ValoriserEntiteMetierAPartirEntiteVisuel((EcheanceContrat)null, contratVisuel, echeanceVisuel);
				if (echeanceMetier != null)
				{
					if (br == null || br.IsSuccess)
					{
						echeancesMetier.Add(echeanceMetier);
					}
				}
			}
			return echeancesMetier;
		}

		/// <summary>
		/// Collects the business depreciation lines for saving. A reused list is cleared, then each
		/// screen line's stored business object is refreshed in place and added, so the saved lines
		/// are those produced by the last calculation or load.
		/// </summary>
		private static List<AmortissementImmoContrat> ValoriserEntiteMetierAPartirEntiteVisuel(List<AmortissementImmoContrat> amortissementsMetier, List<LigneAmortissementContratVisuel> amortissementsVisuel, ContratSaisieVisuel contratVisuel)
		{
			// Validation des paramètres d'entrées
			if (amortissementsVisuel == null)
			{
				throw new ArgumentNullException("amortissementsVisuel");
			}
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}

			if (amortissementsMetier == null)
			{
				amortissementsMetier = new List<AmortissementImmoContrat>();
			}
			else
			{
				amortissementsMetier.Clear();
			}
			foreach (LigneAmortissementContratVisuel amortissementVisuel in amortissementsVisuel)
			{
				ValoriserEntiteMetierAPartirEntiteVisuel(amortissementVisuel.AmortissementMetier, contratVisuel, amortissementVisuel);
				amortissementsMetier.Add(amortissementVisuel.AmortissementMetier);
			}
			return amortissementsMetier;
		}
		#endregion EcheanceContratComptable

		#region Immobilisation
		/// <summary>
		/// Fixed-asset part of the contract. It returns null when
		/// ContratRules.InstancierPartieImmoContrat rejects it for the GestionImmo preference and
		/// immobilisation account, which is the same gate Verifier uses. Otherwise it builds the
		/// depreciation criteria (which load the folder's exercises), the prior-depreciation data
		/// and the depreciation lines.
		/// </summary>
		private ImmoContrat ValoriserEntiteMetierAPartirEntiteVisuel(ImmoContrat immoMetier, ContratSaisieVisuel contratVisuel, ref BusinessResult br)
		{
			if (!contratVisuel.Id.HasValue || contratVisuel.Id.Equals(Guid.Empty))
			{
				throw new ArgumentException("contratVisuel.Id = null", "contratVisuel");
			}

			if (!ContratRules.InstancierPartieImmoContrat(GestionImmo, contratVisuel.CompteImmobilisation))
			{
				return null;
			}

			if (immoMetier == null)
			{
				immoMetier = new ImmoContrat();
			}

			immoMetier.ContratId = contratVisuel.Id.Value;
			immoMetier.Compte = contratVisuel.CompteImmobilisation;

			// This call reaches the exercise provider and always leaves br non-null, because the
			// load result is merged into it.
			immoMetier.CriteresAmortissement = ValoriserEntiteMetierAPartirEntiteVisuel(immoMetier.CriteresAmortissement, contratVisuel, ref br);
			immoMetier.AmortissementAnterieur = ValoriserEntiteMetierAPartirEntiteVisuel(immoMetier.AmortissementAnterieur, contratVisuel);
			immoMetier.AmortissementImmo = ValoriserEntiteMetierAPartirEntiteVisuel(immoMetier.AmortissementImmo, contratVisuel.LignesAmortissement, contratVisuel);

			immoMetier.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			
			return immoMetier;
		}

		/// <summary>
		/// Depreciation criteria for one contract. It combines the simple criteria, the prior
		/// depreciation, the accounting periods derived from all the folder's exercises and a
		/// single linear rate entry. CalculerAmortissements calls it directly, then stops if br
		/// holds any violation.
		/// </summary>
		private SI.CriteresCalculImmoComptable ValoriserEntiteMetierAPartirEntiteVisuel(SI.CriteresCalculImmoComptable criteresMetier, ContratSaisieVisuel contratVisuel, ref BusinessResult br)
		{
			if (criteresMetier == null)
			{
				criteresMetier = new SI.CriteresCalculImmoComptable();
			}

			criteresMetier.CriteresSimples = ValoriserEntiteMetierAPartirEntiteVisuel(criteresMetier.CriteresSimples, contratVisuel, ref br);
			criteresMetier.AmortAnterieur = ValoriserEntiteMetierAPartirEntiteVisuel(criteresMetier.AmortAnterieur, contratVisuel);

    	// Replaced by a new list on every call, so a reused criteria object never keeps periods
    	// from an earlier computation.
    	criteresMetier.ExerciceComptable = new List<PeriodeImmoComptable>();

			// Gestion de la période comptable
			FiltreExercice filtreExercice = new FiltreExercice()
			{
				DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId,
				EtatExercice = null
			};
			// EtatExercice is left null in the filter, so the load is not restricted by exercise
			// state.
			var exercicesDto = ExerciceDataProvider.ChargerListeExercice(filtreExercice);
			if (br == null)
			{
				br = new BusinessResult();
			}
			// Merging the load result lets a failed exercise load appear as a violation to
			// CalculerAmortissements, which then stops before the plan is computed.
			br.Merge(exercicesDto);
			// GetValueOrDefault passes DateTime.MinValue when there is no acquisition date, even
			// though the simple criteria fall back to the realisation date in that case.
			PlanAmortRules.RenseignerPeriodeCritere(criteresMetier, exercicesDto.Value, contratVisuel.DateAcquisition.GetValueOrDefault());

		SI.TauxSimpleImmoComptable tauxMetier = new TauxSimpleImmoComptable();
		// A missing depreciation start date is passed as DateTime.MinValue.
		tauxMetier.DateChangement = contratVisuel.DateDebutAmortissement.GetValueOrDefault();
		// GetValueOrDefault turns a null rate, for example when neither years nor months are
		// given, into 0. That 0 goes into both the rate list and the simple criteria.
		decimal d = CaracteristiquesImmoExterneRules.CalculerTauxAmortLineaire(contratVisuel.NombreAnneeAmortissement, contratVisuel.NombreMoisAmortissement).GetValueOrDefault();
		tauxMetier.Taux = d;
        // The rate list always holds exactly one entry, dated at the depreciation start.
        criteresMetier.TauxAmort = new List<TauxSimpleImmoComptable>();
        criteresMetier.TauxAmort.Add(tauxMetier);
		// The simple criteria are missing when both acquisition and realisation dates are
		// missing. In that case a violation has already been added to br.
		if (criteresMetier.CriteresSimples != null)
		{
			criteresMetier.CriteresSimples.TauxAmort = d;
		}

			return criteresMetier;

		}

		/// <summary>
		/// Simple depreciation criteria. At least one of the acquisition and realisation dates is
		/// required; otherwise a violation is added under DateRealisation and null is returned. The
		/// acquisition date falls back to the realisation date. A non-depreciable asset only gets
		/// its mode set; every other asset gets the amount, start, duration, rate and exit date.
		/// </summary>
		private static SI.CriteresSimplesImmoComptable ValoriserEntiteMetierAPartirEntiteVisuel(SI.CriteresSimplesImmoComptable criteresSimples, ContratSaisieVisuel contratVisuel, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			// Si les champs nécessaires sont vides, on considère l'instanciation impossible d'où le return null
			if (!contratVisuel.DateAcquisition.HasValue &&
				!contratVisuel.DateRealisation.HasValue)
			{
				BusinessResultHelperCompta.AddViolation(ref br, contratVisuel, ContratSaisieVisuel.Propriete.DateRealisation,
					BusinessErrorKindsCompta.Contrats.DateRealisationNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRealisationNonRenseignee);
				return null;
			}

			if (criteresSimples == null)
			{
				criteresSimples = new SI.CriteresSimplesImmoComptable();
			}
      			
			// The base for the number of days is always the classic one. The screen offers no
			// choice for it.
			criteresSimples.NbJoursBaseCalculAmort = SI.EnumNombreJoursBaseCalcul.NbJoursBaseClassique;
			criteresSimples.DateAcquisition = (contratVisuel.DateAcquisition.HasValue) ? contratVisuel.DateAcquisition.Value : contratVisuel.DateRealisation.Value;
            
      // In the non-depreciable branch the amount, duration and exit fields are not touched, so a
      // reused instance keeps its previous values.
      if (contratVisuel.EstNonAmortissable)
			{
				criteresSimples.ModeAmort = SI.EnumModeAmortImmo.NonAmortissable;
			}
			else
			{
				criteresSimples.ModeAmort = SI.EnumModeAmortImmo.ParCorrespondance;
				criteresSimples.MontantAmort = contratVisuel.MontantAmortissement;
				criteresSimples.DateAmort = contratVisuel.DateDebutAmortissement;
				criteresSimples.NombreAnneeAmort = contratVisuel.NombreAnneeAmortissement;
				criteresSimples.NombreMoisAmort = contratVisuel.NombreMoisAmortissement;
				// The rate is computed only when a duration is given. Otherwise the previous rate
				// is kept, which is null on a new instance.
				if (contratVisuel.NombreAnneeAmortissement.HasValue || contratVisuel.NombreMoisAmortissement.HasValue)
				{
					criteresSimples.TauxAmort = CaracteristiquesImmoExterneRules.CalculerTauxAmortLineaire(contratVisuel.NombreAnneeAmortissement, contratVisuel.NombreMoisAmortissement);
				}
				// The asset's exit date is the earlier of the buyback and termination dates, as
				// computed by DateTimeHelper.MinimumDate.
				DateTime? dateSortieBien = DateTimeHelper.MinimumDate(contratVisuel.DateRachat, contratVisuel.DateResiliation);
				if (dateSortieBien.HasValue)
				{
					criteresSimples.DateSortieBien = dateSortieBien.Value;
				}
				else
				{
					// Assigned explicitly so an exit date from an earlier mapping does not remain
					// after both dates are removed.
					criteresSimples.DateSortieBien = null;
				}
			}
			return criteresSimples;
		}

		/// <summary>
		/// Vehicle tax details. Unlike the other optional parts, this returns an instance even when
		/// the type of good does not allow the zone, but with no fields copied. Its only caller
		/// checks the same rule first, so in practice the fields are always copied.
		/// </summary>
		private static InfoTVTS ValoriserEntiteMetierAPartirEntiteVisuel(InfoTVTS infosTVTS, ContratSaisieVisuel contratVisuel)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}

			if (infosTVTS == null)
			{
				infosTVTS = new InfoTVTS();
			}

			if (!ContratRules.PossibleSaisirZoneTVTS(contratVisuel.TypeBien))
			{
				return infosTVTS;
			}
            
			infosTVTS.AssujettiTVTS = contratVisuel.AssujettiTVTS;
			infosTVTS.DateImmatriculation = contratVisuel.DateImmatriculation;
			infosTVTS.ImmatriculationVehicule = contratVisuel.Immatriculation;
			infosTVTS.PuissanceFiscaleVehicule = contratVisuel.PuissanceFiscale;
			infosTVTS.TauxEmissionCO2 = contratVisuel.NiveauCO2Emis;
			infosTVTS.AcquisEnRemplacementDeContratId = contratVisuel.VehiculeRemplaceId;
			infosTVTS.DesignationCommerciale = contratVisuel.DenominationCommerciale;
			infosTVTS.Genre = contratVisuel.Genre;
			infosTVTS.Marque = contratVisuel.Marque;
			infosTVTS.ObjetReceptionIntraCommunautaire = contratVisuel.ObjetReceptionIntraCommunautaire;
			infosTVTS.RemplaceParContratId = contratVisuel.VehiculeRemplacementId;
			infosTVTS.SourceEnergie = contratVisuel.SourceEnergie;
			infosTVTS.TypeCarrosserie = contratVisuel.TypeCarrosserie;
			infosTVTS.CategorieVehicule = contratVisuel.CategorieVehicule;

			return infosTVTS;
		}

		/// <summary>
		/// Property tax part. It is null when ContratRules.PossibleSaisirTaxeFonciere rejects the
		/// type of good, so no such part is saved. Otherwise it carries the contract id and its
		/// accounting details.
		/// </summary>
		private static TaxeFonciereContrat ValoriserEntiteMetierAPartirEntiteVisuel(TaxeFonciereContrat infosTaxeFonciere, ContratSaisieVisuel contratVisuel)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (!contratVisuel.Id.HasValue || contratVisuel.Id.Equals(Guid.Empty))
			{
				throw new ArgumentException("contratVisuel.Id = null", "contratVisuel");
			}

			if (!ContratRules.PossibleSaisirTaxeFonciere(contratVisuel.TypeBien))
			{
				return null;
			}
			if (infosTaxeFonciere == null)
			{
				infosTaxeFonciere = new TaxeFonciereContrat();
			}

			infosTaxeFonciere.ContratId = contratVisuel.Id.Value;

			infosTaxeFonciere.TaxeFonciereComptable = ValoriserEntiteMetierAPartirEntiteVisuel(infosTaxeFonciere.TaxeFonciereComptable, contratVisuel);
			return infosTaxeFonciere;
		}

		/// <summary>
		/// Copies the property-tax flag and rental value as they are, with no check; Verifier
		/// checks the rental value.
		/// </summary>
		private static Lanlavik.Compta.ComptaGenerale.Immobilisation.TaxeFonciereComptable ValoriserEntiteMetierAPartirEntiteVisuel(Lanlavik.Compta.ComptaGenerale.Immobilisation.TaxeFonciereComptable infosTaxeFonciere, ContratSaisieVisuel contratVisuel)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}

			if (infosTaxeFonciere == null)
			{
				infosTaxeFonciere = new Lanlavik.Compta.ComptaGenerale.Immobilisation.TaxeFonciereComptable();
			}

			infosTaxeFonciere.SoumisTaxeFonciere = contratVisuel.SoumiseTaxeFonciere;
			infosTaxeFonciere.MontantValeurLocative = contratVisuel.MontantValeurLocativeTaxeFonciere;

			return infosTaxeFonciere;
		}

		/// <summary>
		/// Copies the depreciation already booked before the contract was entered and the remaining
		/// years and months. No check is done here; Verifier checks the prior amount.
		/// </summary>
		private static SI.AmortAnterieurImmoComptable ValoriserEntiteMetierAPartirEntiteVisuel(SI.AmortAnterieurImmoComptable amontAnterieur, ContratSaisieVisuel contratVisuel)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}

			if (amontAnterieur == null)
			{
				amontAnterieur = new SI.AmortAnterieurImmoComptable();
			}

			amontAnterieur.MontantAmortEconomiqueAnterieur = contratVisuel.AmortissementsAnterieurs;
			amontAnterieur.NombreAnneeRestant = contratVisuel.NombreAnneeRestantAmortir;
			amontAnterieur.NombreMoisRestant = contratVisuel.NombreMoisRestantAmortir;

			return amontAnterieur;
		}

		/// <summary>
		/// Private vehicle part. It is null when ContratRules.PossibleSaisirZoneTVTS rejects the
		/// type of good. Otherwise it carries the contract id, the first registration date, the
		/// depreciation ceiling and the InfoTVTS details.
		/// </summary>
		private static VehiculeParticulierContrat ValoriserEntiteMetierAPartirEntiteVisuel(VehiculeParticulierContrat vehiculeParticulier, ContratSaisieVisuel contratVisuel)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (!contratVisuel.Id.HasValue || contratVisuel.Id.Equals(Guid.Empty))
			{
				throw new ArgumentException("contratVisuel.Id = null", "contratVisuel");
			}

			if (!ContratRules.PossibleSaisirZoneTVTS(contratVisuel.TypeBien))
			{
				return null;
			}

			if (vehiculeParticulier == null)
			{
				vehiculeParticulier = new VehiculeParticulierContrat();
			}

			vehiculeParticulier.ContratId = contratVisuel.Id.Value;

			vehiculeParticulier.VehiculeParticulierComptable = ValoriserEntiteMetierAPartirEntiteVisuel(vehiculeParticulier.VehiculeParticulierComptable, contratVisuel);
			vehiculeParticulier.InfosTVTS = ValoriserEntiteMetierAPartirEntiteVisuel(vehiculeParticulier.InfosTVTS, contratVisuel);

			return vehiculeParticulier;
		}

		/// <summary>
		/// Copies the first circulation date and the depreciation ceiling as they are.
		/// </summary>
		private static SI.VehiculeParticulierComptable ValoriserEntiteMetierAPartirEntiteVisuel(SI.VehiculeParticulierComptable vehiculeParticulier, ContratSaisieVisuel contratVisuel)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}

			if (vehiculeParticulier == null)
			{
				vehiculeParticulier = new SI.VehiculeParticulierComptable();
			}
            
			vehiculeParticulier.DatePremiereMiseEnCirculation = contratVisuel.DatePremiereMiseCirculationVP;
			vehiculeParticulier.MontantPlafondAmort = contratVisuel.PlafondAmortissementRetenuVP;

			return vehiculeParticulier;
		}
		#endregion Immobilisation
    #endregion Manager --> UI

		#region Ecran --> Manager

		#region Visa
		/// <summary>
		/// Valorise le visa du contrat.
		/// </summary>
		/// <param name="visa">Visa à valoriser (si null, instanciation).</param>
		/// <param name="contratVisuel">Contrat visualisé.</param>
		/// <param name="exercicePose">Exercice où le visa est posé (pour déterminer la date de référence).</param>
		/// <returns>Le visa du contrat.</returns>
		private static VisaEntite ValoriserVisaAPartirEntiteVisuelPourPose(VisaEntite visa, ContratSaisieVisuel contratVisuel, Exercice exercicePose)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (exercicePose == null)
			{
				throw new ArgumentNullException("exercicePose");
			}

			if (visa == null)
			{
				visa = new VisaEntite();
			}

			// The visa is marked as set, dated now in local time, and given the end of the chosen
			// exercise as its reference date. The author is the collaborator code from the UI
			// context. Apart from the null check, contratVisuel is not read.
			visa.Vise = true;
			visa.DomaineId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdDomaine;
			visa.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			visa.DatePoseVisa = System.DateTime.Now;
			visa.DateReference = exercicePose.DtFin;
			visa.CollaborateurPoseVisa = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;

			return visa;
		}

		/// <summary>
		/// Valorise le dépot du visa.
		/// </summary>
		/// <param name="visa">Visa à valoriser (si null, instanciation).</param>
		/// <param name="contratVisuel">Contrat visualisé.</param>
		/// <param name="exercicePose">Exercice où le visa est retiré (pour déterminer la date de référence).</param>
		/// <returns>Le visa du contrat.</returns>
		private static VisaEntite ValoriserVisaAPartirEntiteVisuelPourDepose(VisaEntite visa, ContratSaisieVisuel contratVisuel, Exercice exercicePose)
		{
			// Validation des paramètres d'entrées
			if (contratVisuel == null)
			{
				throw new ArgumentNullException("contratVisuel");
			}
			if (exercicePose == null)
			{
				throw new ArgumentNullException("exercicePose");
			}

			if (visa == null)
			{
				visa = new VisaEntite();
			}

			// Mirror of the pose mapping: the visa is marked as not set, and only the removal date
			// and collaborator are filled. On the new instance created by DeposerVisa, the pose
			// fields stay at their defaults.
			visa.Vise = false;
			visa.DomaineId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdDomaine;
			visa.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			visa.DateRetraitVisa = System.DateTime.Now;
			// Both pose and removal take the end date of the exercise passed in as the reference
			// date.
			visa.DateReference = exercicePose.DtFin;
			visa.CollaborateurRetraitVisa = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;

			return visa;
		}
		#endregion Visa
		#endregion Ecran --> Manager

		#region Metier --> Ecran
		#region Contrat
		/// <summary>
		/// Fills the screen model from a loaded contract. The description and schedule criteria
		/// with their simple criteria are required and throw when absent. The buyback, fixed-asset,
		/// property-tax, vehicle and analytic parts are optional. The échéance, modalité and
		/// depreciation lists are built last; the depreciation lines may reload exercises and add
		/// violations to br.
		/// </summary>
		private void ValoriserVisuelAPartirMetier(ref ContratSaisieVisuel contratVisuel, Contrat contratMetier, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (contratMetier == null)
			{
				throw new ArgumentNullException("contratMetier");
			}
			if (contratMetier.Description == null)
			{
				throw new ArgumentException("contratMetier.Description = null", "contratMetier");
			}
			if (contratMetier.CriteresCalculEcheancier == null)
			{
				throw new ArgumentException("contratMetier.CriteresCalculEcheancier = null", "contratMetier");
			}
			if (contratMetier.CriteresCalculEcheancier.CriteresSimples == null)
			{
				throw new ArgumentException("contratMetier.CriteresCalculEcheancier.CriteresSimples = null", "contratMetier");
			}

			if (contratVisuel == null)
			{
				contratVisuel = new ContratSaisieVisuel();
			}

			// An empty business id is replaced by a new Guid, because the business builders reject
			// a screen model whose id is missing or empty.
			if (!contratMetier.Id.Equals(Guid.Empty))
			{
				contratVisuel.Id = contratMetier.Id;
			}
			else
			{
				contratVisuel.Id = Guid.NewGuid();
			}
			contratVisuel.ExerciceId = contratMetier.ExerciceId;
			contratVisuel.Exercice = contratMetier.Exercice;
			contratVisuel.Provenance = contratMetier.ProvenanceContrat;

			contratVisuel.DateModifDescription = contratMetier.DateModifDescription;
			contratVisuel.DateModifImmobilisation = contratMetier.DateModifImmobilisation;
			contratVisuel.DateModifCriteresEcheancier = contratMetier.DateModifCriteresEcheancier;
			contratVisuel.DateModifEcheancier = contratMetier.DateModifEcheancier;
			
			contratVisuel.Commentaire = contratMetier.Description.Commentaire;
			contratVisuel.CompteContratId = contratMetier.Description.CompteContratId;
			contratVisuel.NumeroCompteFournisseur = contratMetier.Description.CompteFournisseur;
			contratVisuel.CompteFournisseurId = contratMetier.Description.CompteFournisseurId;
			contratVisuel.DateRealisation = contratMetier.Description.DateRealisation;
			contratVisuel.Groupe = contratMetier.Description.Groupe;
			contratVisuel.Etablissement = contratMetier.Description.Etablissement;
			contratVisuel.Libelle = contratMetier.Description.Libelle;
			contratVisuel.MontantOrigine = contratMetier.Description.MontantOrigine;
			// When the folder does not manage TVA, the screen TVA fields are not touched and keep
			// whatever the screen object already held.
			if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA)
			{
				contratVisuel.TVANonRecuperable = contratMetier.Description.TVANonRecuperable.GetValueOrDefault();
				contratVisuel.TVAId = contratMetier.Description.TVAId;
				contratVisuel.MontantTVA = contratMetier.Description.MontantTVA;
			}
			contratVisuel.Numero = contratMetier.Description.Numero;
			contratVisuel.NumeroOrdre = contratMetier.Description.NumeroOrdre;
			// A null or empty lessor becomes string.Empty, so the screen never shows null for it.
			contratVisuel.OrganismeLoueur = (!string.IsNullOrEmpty(contratMetier.Description.OrganismeLoueur)) ? contratMetier.Description.OrganismeLoueur : string.Empty;
			contratVisuel.PlafonnementDeductabiliteLoyers = contratMetier.Description.PlafonnementDeductLoyers.GetValueOrDefault();
			contratVisuel.Simulation = contratMetier.Description.Simulation.GetValueOrDefault();
			contratVisuel.TypeBien = contratMetier.Description.TypeBienContrat;
			contratVisuel.TypeContrat = contratMetier.Description.TypeContrat;
			contratVisuel.Commentaire = contratMetier.Description.Commentaire;
			contratVisuel.SIGRetraite = contratMetier.Description.CoefficientSIG.GetValueOrDefault();
			contratVisuel.CoefficientSIGRetraite = contratMetier.Description.PourcentageLoyerPasserEnAmort;


			contratVisuel.DatePremiereFacture = contratMetier.CriteresCalculEcheancier.CriteresSimples.Date1ereFacture;
			contratVisuel.DateDebutPremierePeriodeLoyer = contratMetier.CriteresCalculEcheancier.CriteresSimples.DateDebut1erePeriodeLoyer;
			// Nullable flags from the business side become plain false when absent.
			contratVisuel.FinPeriodeFinMois = contratMetier.CriteresCalculEcheancier.CriteresSimples.FinPeriodeFinMois.GetValueOrDefault();
			contratVisuel.AmortirEcheance1DureeTotale = contratMetier.CriteresCalculEcheancier.CriteresSimples.AmortirEcheance1DureeTotale.GetValueOrDefault(false);
			contratVisuel.NombrePeriodes = contratMetier.CriteresCalculEcheancier.CriteresSimples.NbPeriode;
			contratVisuel.Periodicite = contratMetier.CriteresCalculEcheancier.CriteresSimples.PeriodiciteContrat;

			// Without buyback or termination data, those screen fields keep their current values.
			if (contratMetier.CriteresCalculEcheancier.LeveeOptionResiliation != null)
			{
				contratVisuel.MontantRachat = contratMetier.CriteresCalculEcheancier.LeveeOptionResiliation.MontantRachat;
				contratVisuel.DateRachat = contratMetier.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat;
				contratVisuel.DateResiliation = contratMetier.CriteresCalculEcheancier.LeveeOptionResiliation.DateResiliation;
			}

			if (contratMetier.ImmoContrat != null)
			{
				ImmoContrat immoContrat = contratMetier.ImmoContrat;
				// A fixed-asset part without depreciation criteria is treated as invalid input and
				// throws.
				if (immoContrat.CriteresAmortissement == null)
				{
					throw new ArgumentException("contratMetier.ImmoContrat.CriteresAmortissement = null", "contratMetier");
				}

				contratVisuel.DateAcquisition = immoContrat.CriteresAmortissement.DateAcquisition;
				contratVisuel.DateDebutAmortissement = immoContrat.CriteresAmortissement.DateAmort;
				contratVisuel.MontantAmortissement = immoContrat.CriteresAmortissement.MontantAmort;
				contratVisuel.NombreAnneeAmortissement = immoContrat.CriteresAmortissement.NombreAnneeAmort;
				contratVisuel.NombreMoisAmortissement = immoContrat.CriteresAmortissement.NombreMoisAmort;
				contratVisuel.CompteImmobilisation = immoContrat.Compte;
				// The screen flag is derived from the depreciation mode rather than stored, so it
				// round-trips through the NonAmortissable mode set when saving.
				contratVisuel.EstNonAmortissable = (immoContrat.CriteresAmortissement.ModeAmort == SI.EnumModeAmortImmo.NonAmortissable);

				if (immoContrat.AmortissementAnterieur != null)
				{
					contratVisuel.AmortissementsAnterieurs = immoContrat.AmortissementAnterieur.MontantAmortEconomiqueAnterieur;
				}
			}
			else
			{
				contratVisuel.LignesAmortissement = new List<LigneAmortissementContratVisuel>();
			}

			if (contratMetier.TaxeFonciere != null)
			{
				// When the property-tax part exists, its accounting details are expected to be
				// present too; they are dereferenced without a check.
				contratVisuel.SoumiseTaxeFonciere = contratMetier.TaxeFonciere.TaxeFonciereComptable.SoumisTaxeFonciere.GetValueOrDefault();
				contratVisuel.MontantValeurLocativeTaxeFonciere = contratMetier.TaxeFonciere.TaxeFonciereComptable.MontantValeurLocative;
			}
			if (contratMetier.VehiculeParticulier != null)
			{
				contratVisuel.DatePremiereMiseCirculationVP = contratMetier.VehiculeParticulier.VehiculeParticulierComptable.DatePremiereMiseEnCirculation;
				contratVisuel.PlafondAmortissementRetenuVP = contratMetier.VehiculeParticulier.VehiculeParticulierComptable.MontantPlafondAmort;

				// Vehicle tax details are optional inside the vehicle part. When absent, those
				// screen fields keep their current values.
				if (contratMetier.VehiculeParticulier.InfosTVTS != null)
				{
					InfoTVTS infosTVTS = contratMetier.VehiculeParticulier.InfosTVTS;
					contratVisuel.AssujettiTVTS = infosTVTS.AssujettiTVTS.GetValueOrDefault();
					contratVisuel.PuissanceFiscale = infosTVTS.PuissanceFiscaleVehicule;
					contratVisuel.NiveauCO2Emis = infosTVTS.TauxEmissionCO2;
					contratVisuel.DateImmatriculation = infosTVTS.DateImmatriculation;
					contratVisuel.Immatriculation = infosTVTS.ImmatriculationVehicule;
					contratVisuel.VehiculeRemplaceId = infosTVTS.AcquisEnRemplacementDeContratId;
					contratVisuel.DenominationCommerciale = infosTVTS.DesignationCommerciale;
					contratVisuel.Genre = infosTVTS.Genre;
					contratVisuel.Marque = infosTVTS.Marque;
					contratVisuel.ObjetReceptionIntraCommunautaire = infosTVTS.ObjetReceptionIntraCommunautaire.GetValueOrDefault();
					contratVisuel.VehiculeRemplacementId = infosTVTS.RemplaceParContratId;
					contratVisuel.SourceEnergie = infosTVTS.SourceEnergie;
					contratVisuel.TypeCarrosserie = infosTVTS.TypeCarrosserie;
					contratVisuel.CategorieVehicule = infosTVTS.CategorieVehicule;
				}
			}

			// The list overload appends without clearing. Charger starts from a new screen object,
			// so the list starts empty there. A null business schedule throws.
			contratVisuel.Echeances = ValoriserVisuelAPartirMetier(contratVisuel.Echeances, contratMetier.Echeancier);
			// Depreciation lines are displayed only when a start date exists, because the line
			// builder reads DateAmort.Value to place the first line.
			if (contratMetier.ImmoContrat != null && contratMetier.ImmoContrat.CriteresAmortissement != null && contratMetier.ImmoContrat.CriteresAmortissement.DateAmort.HasValue)
			{
				contratVisuel.LignesAmortissement = ValoriserVisuelAPartirMetier(contratMetier.ImmoContrat, contratMetier.CriteresCalculEcheancier, contratVisuel.LignesAmortissement, ref br);
			}
			else
			{
				contratVisuel.LignesAmortissement = new List<LigneAmortissementContratVisuel>();
			}
			// Modalités are appended the same way as the échéances. A null business modalité list
			// throws.
			contratVisuel.ModalitesPaiementLoyers = ValoriserVisuelAPartirMetier(contratVisuel.ModalitesPaiementLoyers, contratMetier.CriteresCalculEcheancier.ModalitePaiement);

      // Reset first so a screen object never keeps affectations from a contract loaded earlier. It
      // stays empty when there is no analytic part.
      contratVisuel.Affectations = new List<ComptaGenerale.Analytiques.LigneAffectationAnalytique>();

      if (contratMetier.Analytique != null && contratMetier.Analytique.Affectations != null)
      {
        contratVisuel.Affectations = ComptaGenerale.Analytiques.RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(contratMetier.Analytique.Affectations);
      }
		}
		#endregion Contrat
		#region EcheanceContrat
		/// <summary>
		/// Converts one échéance for display. The rent amount is read with Value and so must exist.
		/// The annex service, TVA and insurance amounts default to 0 when absent. When the folder
		/// does not manage TVA, the TVA amount is null on screen.
		/// </summary>
		private void ValoriserVisuelAPartirMetier(ref EcheanceContratVisuel echeanceVisuel, EcheanceContrat echeanceMetier)
		{
			// Validation des paramètres d'entrées
			if (echeanceMetier == null)
			{
				throw new ArgumentNullException("echeanceMetier");
			}
			if (echeanceMetier.EcheanceComptable == null)
			{
				throw new ArgumentException("echeanceMetier.EcheanceComptable = null", "echeanceMetier");
			}

			if (echeanceVisuel == null)
			{
				echeanceVisuel = new EcheanceContratVisuel();
			}

			// A business échéance without an id gets a new Guid, so every screen line has an id
			// and converts back without throwing.
			if (!echeanceMetier.Id.Equals(Guid.Empty))
			{
				echeanceVisuel.Id = echeanceMetier.Id;
			}
			else
			{
				echeanceVisuel.Id = Guid.NewGuid();
			}
			echeanceVisuel.NumeroOrdre = echeanceMetier.EcheanceComptable.NumeroOrdre;
			echeanceVisuel.DateFacture = echeanceMetier.EcheanceComptable.DateFacture;
			echeanceVisuel.DateDebutPeriode = echeanceMetier.EcheanceComptable.DateDebutPeriode;
			echeanceVisuel.DateFinPeriode = echeanceMetier.EcheanceComptable.DateFinPeriode;
			echeanceVisuel.MontantLoyer = echeanceMetier.EcheanceComptable.MontantLoyer.Value;
			echeanceVisuel.MontantPrestationAnnexe = echeanceMetier.EcheanceComptable.MontantPrestationAnnexe.GetValueOrDefault();
			if (DossierGereTVA)
			{
				echeanceVisuel.MontantTVA = echeanceMetier.EcheanceComptable.MontantTVA.GetValueOrDefault();
			}
			else
			{
				echeanceVisuel.MontantTVA = null;
			}
			echeanceVisuel.MontantAssurance = echeanceMetier.EcheanceComptable.MontantAssurance.GetValueOrDefault();
			echeanceVisuel.StatutEcheance = echeanceMetier.EcheanceComptable.StatutEcheanceContrat;
		}
		#endregion EcheanceContrat
		#region ModalitePaiementContrat
		/// <summary>
		/// Converts one modalité for display. The business modalité and its accounting part are
		/// required. An empty id is replaced by a new Guid, as for échéances.
		/// </summary>
		private static void ValoriserVisuelAPartirMetier(ref ModalitePaiementLoyerVisuel modaliteVisuel, ModalitePaiementContrat modaliteMetier)
		{
			// Validation des paramètres d'entrées
			if (modaliteMetier == null)
			{
				throw new ArgumentNullException("modaliteMetier");
			}
			if (modaliteMetier.ModalitePaiementComptable == null)
			{
				throw new ArgumentException("modaliteMetier.ModalitePaiementComptable = null", "modaliteMetier");
			}

			if (modaliteVisuel == null)
			{
				modaliteVisuel = new ModalitePaiementLoyerVisuel();
			}
			if (!modaliteMetier.Id.Equals(Guid.Empty))
			{
				modaliteVisuel.Id = modaliteMetier.Id;
			}
			else
			{
				modaliteVisuel.Id = Guid.NewGuid();
			}
			modaliteVisuel.DatePaiement = modaliteMetier.ModalitePaiementComptable.DatePaiement;
			modaliteVisuel.Assurance = modaliteMetier.ModalitePaiementComptable.MontantAssurance;
			modaliteVisuel.Montant = modaliteMetier.ModalitePaiementComptable.MontantLoyer;
			modaliteVisuel.PrestationAnnexe = modaliteMetier.ModalitePaiementComptable.MontantPrestationAnnexe;
		}

		/// <summary>
		/// Appends one screen line per business échéance, in business order. The list passed in is
		/// not cleared.
		/// </summary>
		private List<EcheanceContratVisuel> ValoriserVisuelAPartirMetier(List<EcheanceContratVisuel> echeancesVisuel, List<EcheanceContrat> echeancesMetier)
		{
			// Validation des paramètres d'entrées
			if (echeancesMetier == null)
			{
				throw new ArgumentNullException("echeancesMetier");
			}

			if (echeancesVisuel == null)
			{
				echeancesVisuel = new List<EcheanceContratVisuel>();
			}
			foreach (EcheanceContrat echeanceMetier in echeancesMetier)
			{
				EcheanceContratVisuel echeanceVisuel = null;
				ValoriserVisuelAPartirMetier(ref echeanceVisuel, echeanceMetier);
				echeancesVisuel.Add(echeanceVisuel);
			}
			return echeancesVisuel;
		}
		/// <summary>
		/// Builds the displayed depreciation lines from the business plan. The first line's start
		/// is taken from the exercise containing its end date, or from the depreciation engine when
		/// that exercise is unavailable. Each later line starts the day after the previous business
		/// line ends. The last line's end is forced to the buyback or termination date when one
		/// exists, or else capped at the computed end of depreciation.
		/// </summary>
		private List<LigneAmortissementContratVisuel> ValoriserVisuelAPartirMetier(ImmoContrat immoContrat, CriteresCalculEcheancierContrat criteresCalculEcheancier, List<LigneAmortissementContratVisuel> amortissementsVisuel, ref BusinessResult br)
		{
			List<AmortissementImmoContrat> amortissementsMetier = immoContrat.AmortissementImmo;
			if (amortissementsMetier == null)
			{
				throw new InvalidOperationException("amortissementsMetier = null");
			}

			if (amortissementsVisuel == null)
			{
				amortissementsVisuel = new List<LigneAmortissementContratVisuel>();
			}
			// An empty plan returns the screen list untouched, without loading exercises or
			// computing end dates.
			if (amortissementsMetier.Count == 0)
			{
				return amortissementsVisuel;
			}

			// Upper bound for the end of the last line when there is no buyback or termination.
			// The calculation may add violations to br.
			DateTime dateMaxAmortissement = CaracteristiquesImmoExterneRules.CalculerDateFinAmortissement(immoContrat.CriteresAmortissement, ref br);
			DateTime? dateFixation = null;
			if (criteresCalculEcheancier != null
				&& criteresCalculEcheancier.LeveeOptionResiliation != null)
			{
				if (criteresCalculEcheancier.LeveeOptionResiliation.DateRachat.HasValue
					|| criteresCalculEcheancier.LeveeOptionResiliation.DateResiliation.HasValue)
				{
					// Only set when at least one of the buyback and termination dates exists; it
					// is the earlier of the two according to DateTimeHelper.MinimumDate.
					dateFixation = DateTimeHelper.MinimumDate(criteresCalculEcheancier.LeveeOptionResiliation.DateRachat, criteresCalculEcheancier.LeveeOptionResiliation.DateResiliation);
				}
			}

			FiltreExercice filtreExercice = new FiltreExercice();
			filtreExercice.DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
			// The exercise is looked up by the first line's end date, so the first line is placed
			// in the exercise it belongs to.
			var dtoExercices = ExerciceDataProvider.ChargerExerciceParDate(filtreExercice, amortissementsMetier[0].Amortissement.DateFinPeriode);

			// On a failed load, br is replaced by a new result holding only that failure, so
			// violations added earlier in this call are no longer returned. The caller then
			// receives null lines.
			if (!dtoExercices.IsSuccess)
			{
				br = new BusinessResult();
				br.Merge(dtoExercices);				
				
				return null;
			}

			DateTime dateDebutPlanAmortPrecedent = DateTime.MinValue;
			DateTime dateDebutCalculAmortSaisies = immoContrat.CriteresAmortissement.DateAmort.Value;
			if (dtoExercices.Value != null)
			{
				// data = null car l'exercice n'est pas ouvert ou clos (indisponible)

				if (dateDebutCalculAmortSaisies.IsGreaterThanOrEqualTo(dtoExercices.Value.DtDeb)
					&& dateDebutCalculAmortSaisies.IsLessThanOrEqualTo(dtoExercices.Value.DtFin))
				{
					// The entered start date is used when it falls inside that exercise, bounds
					// included. Otherwise the exercise start is used; for example, a start date
					// before the exercise opens gives the exercise's first day.
					dateDebutPlanAmortPrecedent = dateDebutCalculAmortSaisies;
				}
				else
				{
					dateDebutPlanAmortPrecedent = dtoExercices.Value.DtDeb;
				}

			}
			else
			{
				// Initialisation correcte car dans le pire des cas, on reprend la date d'acquisition
				DateTime dateAcquisition = immoContrat.CriteresAmortissement.DateAcquisition;
				// Fallback when the exercise holding the first line could not be obtained: all
				// exercises of the folder are loaded, with no state filter set.
				FiltreExercice filtreExerciceCreation = new FiltreExercice()
				{
					DossierId = Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId,
					EtatExercice = null
				};
				var dtoExercicesCreation = ExerciceDataProvider.ChargerListeExercice(filtreExerciceCreation);
				if (br == null)
				{
					br = new BusinessResult();
				}
				br.Merge(dtoExercicesCreation);
				// br is successful only when neither earlier content nor this load carries a
				// violation; otherwise no lines are returned.
				if (!br.IsSuccess)
				{
					return null;
				}
				// The engine builds the periods from the acquisition date and the entered start
				// date; the first period's start becomes the first line's start. The list must
				// hold at least one period.
				dateDebutPlanAmortPrecedent = MoteurCalculPlanAmort.InitialiserPeriodeCalculAmort(
				PlanAmortRules.RenseignerPeriodeCritere(dtoExercicesCreation.Value, dateAcquisition), dateDebutCalculAmortSaisies)[0].DateDebutPeriode;
			}

			int indexDerniereLigne = amortissementsMetier.Count - 1;
			for (int i = 0; i < amortissementsMetier.Count; i++)
			{
				AmortissementImmoContrat amortissementMetier = amortissementsMetier[i];
				LigneAmortissementContratVisuel amortissementVisuel = null;

				ValoriserVisuelAPartirMetier(ref amortissementVisuel, amortissementMetier, ref br);
				// A line whose calculation start is DateTime.MinValue has no start of its own and
				// takes the running date instead.
				if (amortissementVisuel.DateDebutPeriode.Equals(DateTime.MinValue))
				{
					amortissementVisuel.DateDebutPeriode = dateDebutPlanAmortPrecedent;
				}
				// Taken from the business period end, not the displayed end, which may come from
				// DateFinCalcul. For example, if a line's period ends on day E, the next line
				// without its own start begins on E + 1.
				dateDebutPlanAmortPrecedent = amortissementMetier.Amortissement.DateFinPeriode.AddDays(1);

				amortissementsVisuel.Add(amortissementVisuel);

				// Only the last line is adjusted: the buyback or termination date wins over the
				// computed end, and otherwise the displayed end is lowered to dateMaxAmortissement
				// when it goes past it.
				if (i == indexDerniereLigne)
				{
					if (dateFixation.HasValue)
					{
						// Null si pas d'option de resiliation pour le contrat
						// --> on laisse la date proposée par le plan d'amortissement
						amortissementVisuel.DateFinPeriode = dateFixation.Value;
					}
					else if (dateMaxAmortissement.IsLessThan(amortissementVisuel.DateFinPeriode))
					{

						amortissementVisuel.DateFinPeriode = dateMaxAmortissement;
					}
				}
			}
			return amortissementsVisuel;
		}

    #region ModalitePaiement
    /// <summary>
    /// Appends one screen modalité per business modalité, in business order, without clearing the
    /// list passed in.
    /// </summary>
    private static List<ModalitePaiementLoyerVisuel> ValoriserVisuelAPartirMetier(List<ModalitePaiementLoyerVisuel> modalitesVisuel, List<ModalitePaiementContrat> modalitesMetier)
		{
			// Validation des paramètres d'entrées
			if (modalitesMetier == null)
			{
				throw new ArgumentNullException("modalitesMetier");
			}

			if (modalitesVisuel == null)
			{
				modalitesVisuel = new List<ModalitePaiementLoyerVisuel>();
			}
			foreach (ModalitePaiementContrat modaliteMetier in modalitesMetier)
			{
				ModalitePaiementLoyerVisuel modaliteVisuel = null;
				ValoriserVisuelAPartirMetier(ref modaliteVisuel, modaliteMetier);
				modalitesVisuel.Add(modaliteVisuel);
			}
			return modalitesVisuel;
		}
		#endregion ModalitePaiement
		#endregion Immobilisation


		/// <summary>
		/// Converts one business depreciation line, generating an id when it has none. The business
		/// object is kept on the screen line so saving can refresh and reuse it instead of
		/// rebuilding it.
		/// </summary>
		private static void ValoriserVisuelAPartirMetier(ref LigneAmortissementContratVisuel ligneVisuel, AmortissementImmoContrat ligneMetier, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (ligneMetier == null)
			{
				throw new ArgumentNullException("ligneMetier");
			}
			if (ligneMetier.Amortissement == null)
			{
				throw new ArgumentException("ligneMetier.Amortissement = null", "ligneMetier");
			}

			if (ligneVisuel == null)
			{
				ligneVisuel = new LigneAmortissementContratVisuel();
			}
			if (!ligneMetier.Id.Equals(Guid.Empty))
			{
				ligneVisuel.Id = ligneMetier.Id;
			}
			else
			{
				ligneVisuel.Id = Guid.NewGuid();
			}
			ligneVisuel.AmortissementMetier = ligneMetier;
			ValoriserVisuelAPartirMetier(ligneVisuel, ligneMetier.Amortissement, ref br);
		}

		/// <summary>
		/// Fills the dates and amounts of a screen depreciation line. The displayed end is the
		/// calculation end when it is set, otherwise the period end. The economic depreciation
		/// amount is read with Value and must exist. The net book value at the end comes from
		/// PlanAmortRules and may add violations to br.
		/// </summary>
		private static void ValoriserVisuelAPartirMetier(LigneAmortissementContratVisuel ligneVisuel, SI.AmortissementImmoComptable ligneMetier, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (ligneMetier == null)
			{
				throw new ArgumentNullException("ligneMetier");
			}
			if (ligneMetier.AmortEconomique == null)
			{
				throw new ArgumentException("ligneMetier.AmortEconomique = null", "ligneMetier");
			}
			if (ligneVisuel == null)
			{
				throw new ArgumentNullException("ligneVisuel");
			}

			ligneVisuel.DateDebutPeriode = ligneMetier.DateDebutCalcul;
			if (!ligneMetier.DateFinCalcul.Equals(DateTime.MinValue))
			{
				ligneVisuel.DateFinPeriode = ligneMetier.DateFinCalcul;
			}
			else
			{
				ligneVisuel.DateFinPeriode = ligneMetier.DateFinPeriode;
			}
			ligneVisuel.MontantAmortissement = ligneMetier.AmortEconomique.MontantAmort.Value;
			ligneVisuel.VNCFin = PlanAmortRules.CalculerMontantValeurNetteComptableFin(ligneMetier.AmortEconomique, ref br);
		}
		#endregion Metier --> Ecran

		#region Verification
		/// <summary>
		/// Screen-side validation of a whole contract. Each rule writes into brTemporaire, and
		/// MergeViolations moves the result into br under the screen property concerned, so the
		/// screen can mark each field. General fields are always checked; the financing tab and the
		/// depreciation and vehicle group run only when their flags are set. The method calls the
		/// account and exercise providers, so it is not purely local.
		/// </summary>
		public void Verifier(Guid dossierId, ContratSaisieVisuel contrat, DateTime? dateDernierVisaModule, DateTime? dateDernierVisaEntite, DateTime? dateFinDernierExerciceClos, bool verifierFinancement, bool verifierAmortissement, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (contrat == null)
			{
				throw new ArgumentNullException("contrat");
			}
			BusinessResult brTemporaire = null;

			ContratRules.VerifierLibelle(contrat.Libelle, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.Libelle, true);

			ContratRules.VerifierNumeroContrat(contrat.Numero, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.Numero, true);

			if (contrat.CompteContratId.HasValue)
			{
				// The account is loaded first. A load failure is merged under CompteContratId,
				// then the rule checks the loaded account, which may be null.
				CompteContrat compteContrat = CompteContratDataProvider.GetCompteContrat(contrat.CompteContratId, out brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.CompteContratId, true);

				ContratRules.VerifierCompteContrat(compteContrat, ref brTemporaire);
			}
			else
			{
				// With no account selected, the rule receives null so the missing account is
				// reported as a violation.
				ContratRules.VerifierCompteContrat(null, ref brTemporaire);
			}
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.CompteContratId, true);
			
			var dto1 = ExerciceDataProvider.ChargerDernierExercice(dossierId);
			// A new result is created so only the exercise load outcome is tested by the merge
			// that follows.
			brTemporaire = new BusinessResult();
			brTemporaire.Merge(dto1);

			// VerifierDateRealisation runs only when MergeViolations returns false for the load
			// result. Its end-date argument is DateTime.MinValue when no last exercise exists.
			if (!BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DateRealisation))
			{
				ContratRules.VerifierDateRealisation(contrat.DateRealisation, contrat.DatePremiereFacture, contrat.DateDebutPremierePeriodeLoyer, dto1.Value==null? DateTime.MinValue : dto1.Value.DtFin, contrat.Simulation, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DateRealisation, true);
			}
			// The origin amount is checked here for the description tab and again in the financing
			// block under MontantOrigineOngletFinancement, so a fault shows on both tabs.
			ContratRules.VerifierMontantOrigine(contrat.MontantOrigine, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.MontantOrigine, false);

			ContratRules.VerifierMontantTVA(contrat.MontantTVA, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.MontantTVA, true);

			ContratRules.VerifierTypeBien(contrat.TypeBien, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.TypeBien, true);

			ContratRules.VerifierTypeContrat(contrat.TypeContrat, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.TypeContrat, true);

			ContratRules.VerifierNumeroOrdre(contrat.NumeroOrdre, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.NumeroOrdre, true);

			ContratRules.VerifierOrganismeLoueur(contrat.OrganismeLoueur, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.OrganismeLoueur, true);


			ContratRules.VerifierGroupe(contrat.Groupe, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.Groupe, true);


			ContratRules.VerifierEtablissement(contrat.Etablissement, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.Etablissement, true);


			if (verifierFinancement)
			{
				ContratRules.VerifierMontantOrigine(contrat.MontantOrigine, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.MontantOrigineOngletFinancement, true);

				ContratRules.VerifierPeriodicite(contrat.Periodicite, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.Periodicite, true);

				ContratRules.VerifierNombrePeriodes(contrat.NombrePeriodes, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.NombrePeriodes, true);

				ContratRules.VerifierDatePremiereFacture(contrat.DatePremiereFacture, contrat.DateRealisation, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DatePremiereFacture, true);

				ContratRules.VerifierDateDebutPremierePeriodeLoyer(contrat.DateDebutPremierePeriodeLoyer, contrat.DateRealisation, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DateDebutPremierePeriodeLoyer, true);


				// The rule receives only the number of modalités; ModalitesPaiementLoyers must
				// therefore be non-null when financing is checked.
				ContratRules.VerifierModalites(contrat.ModalitesPaiementLoyers.Count, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.ModalitesPaiementLoyers, true);

				foreach (ModalitePaiementLoyerVisuel modalite in contrat.ModalitesPaiementLoyers)
				{
					// Each modalité gets its own result, so violations are tracked per line before
					// being merged under the modalité list property.
					BusinessResult brModalite = null;
					Verifier(modalite, contrat.DatePremiereFacture, ref brModalite);
					BusinessResultHelperCompta.MergeViolations(ref br, ref brModalite, contrat, ContratSaisieVisuel.Propriete.ModalitesPaiementLoyers);
				}
				ContratRules.VerifierMontantRachat(contrat.MontantRachat, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.MontantRachat, true);

				// The last accounted échéance, together with the visa dates and the end of the
				// last closed exercise, limits the buyback and termination dates accepted by the
				// two rules below.
				DateTime? dateDerniereEcheanceComptabilisee = DeterminerDateDerniereEcheanceComptabilisee(contrat, contrat.Echeances);
				ContratRules.VerifierDateRachat(contrat.DateRachat, contrat.DateRealisation, contrat.DateResiliation, dateDerniereEcheanceComptabilisee, dateDernierVisaEntite, dateDernierVisaModule, dateFinDernierExerciceClos, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DateRachat, true);

				ContratRules.VerifierDateResiliation(contrat.DateResiliation, contrat.DateRealisation, contrat.DateRachat, dateDerniereEcheanceComptabilisee, dateDernierVisaEntite, dateDernierVisaModule, dateFinDernierExerciceClos, ref brTemporaire);
        BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DateResiliation, true);

			}
			if (verifierAmortissement)
			{
				// The same gate as the fixed-asset builder, so the depreciation fields are checked
				// only when they would actually be saved.
				if (ContratRules.InstancierPartieImmoContrat(GestionImmo, contrat.CompteImmobilisation))
				{
					ContratRules.VerifierDateAcquisition(contrat.DateAcquisition, contrat.DateRealisation, ref brTemporaire);
					BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DateAcquisition, true);
					BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DateDebutAmortissement, true);

					ContratRules.VerifierDateDebutAmortissement(contrat.DateDebutAmortissement, contrat.DateRealisation, contrat.DateAcquisition, ref brTemporaire);
					BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DateDebutAmortissement, true);


					// The negated non-depreciable flag tells each depreciation rule whether the
					// value is required.
					ContratRules.VerifierMontantAmortissement(contrat.MontantAmortissement, (!contrat.EstNonAmortissable), ref brTemporaire);
					BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.MontantAmortissement, true);

					ContratRules.VerifierNombreAnneesAmortissement(contrat.NombreAnneeAmortissement, (!contrat.EstNonAmortissable), ref brTemporaire);
					BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.NombreAnneeAmortissement, true);


					ContratRules.VerifierNombreMoisAmortissement(contrat.NombreMoisAmortissement, (!contrat.EstNonAmortissable), ref brTemporaire);
					BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.NombreMoisAmortissement, true);

					// The rate is recomputed from the entered years and months, as in the criteria
					// builder, and its violations are merged without a property.
					ContratRules.VerifierTauxAmortissement(CaracteristiquesImmoExterneRules.CalculerTauxAmortLineaire(contrat.NombreAnneeAmortissement,contrat.NombreMoisAmortissement), (!contrat.EstNonAmortissable), ref brTemporaire);
					BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, true);
					
					ContratRules.VerifierMontantAmortissementAnterieur(contrat.AmortissementsAnterieurs, false, contrat.MontantAmortissement, ref brTemporaire);
					BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.AmortissementsAnterieurs, true);
				}
				// The SIG coefficient is required only when the GestionCoefficientSIG preference
				// is on and SIGRetraite is set on the contract.
				ContratRules.VerifierCoefficientSIG(contrat.CoefficientSIGRetraite, ManagerPreferenceContrat.Instance.EntitePreference.GestionCoefficientSIG.GetValueOrDefault() && contrat.SIGRetraite, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.CoefficientSIGRetraite, true);

				// The vehicle checks take the type of good, the rent deduction ceiling flag and
				// the TVTS flag, so the vehicle fields are checked according to the kind of asset
				// being leased.
				ContratRules.VerifierDatePremiereMiseCirculation(contrat.DatePremiereMiseCirculationVP, contrat.TypeBien, contrat.PlafonnementDeductabiliteLoyers, contrat.AssujettiTVTS, contrat.DateDebutAmortissement, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DatePremiereMiseCirculationVP, true);

				ContratRules.VerifierNiveauCO2(contrat.NiveauCO2Emis, contrat.TypeBien, contrat.PlafonnementDeductabiliteLoyers, contrat.AssujettiTVTS, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.NiveauCO2Emis, true);
				

				ContratRules.VerifierPlafondAmortissementRetenu(contrat.PlafondAmortissementRetenuVP, contrat.TypeBien, contrat.PlafonnementDeductabiliteLoyers, contrat.AssujettiTVTS, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.PlafondAmortissementRetenuVP, true);

				ContratRules.VerifierImmatriculation(contrat.Immatriculation, contrat.TypeBien, contrat.AssujettiTVTS, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.Immatriculation, true);

				ContratRules.VerifierDateImmatriculation(contrat.DateImmatriculation, contrat.TypeBien, contrat.AssujettiTVTS, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DateImmatriculation, true);
				
				
				ContratRules.VerifierPuissanceFiscale(contrat.PuissanceFiscale, contrat.TypeBien, contrat.AssujettiTVTS, contrat.PlafonnementDeductabiliteLoyers, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.PuissanceFiscale, true);

				ContratRules.VerifierTypeCarrosserie(contrat.TypeCarrosserie, contrat.TypeBien, contrat.AssujettiTVTS, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.TypeCarrosserie, true);

				ContratRules.VerifierMarque(contrat.Marque, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.Marque, true);

				ContratRules.VerifierGenre(contrat.Genre, contrat.TypeBien, contrat.AssujettiTVTS, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.Genre, true);
								
				ContratRules.VerifierDenominationCommerciale(contrat.DenominationCommerciale, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.DenominationCommerciale, true);

				ContratRules.VerifierMontantValeurLocative(contrat.MontantValeurLocativeTaxeFonciere, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.MontantValeurLocativeTaxeFonciere, true);

				ContratRules.VerifierSourceEnergie(contrat.SourceEnergie, contrat.TypeBien, contrat.AssujettiTVTS, ref brTemporaire);
				BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, contrat, ContratSaisieVisuel.Propriete.SourceEnergie, true);
			}
		}

		/// <summary>
		/// Checks one rent modalité: payment date against the first invoice date, then rent,
		/// insurance and annex service amounts. Each result is merged under its own property.
		/// Verifier calls it for every modalité when financing is checked.
		/// </summary>
		public static void Verifier(ModalitePaiementLoyerVisuel modalite, DateTime? datePremierFacture, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (modalite == null)
			{
				throw new ArgumentNullException("modalite");
			}
			BusinessResult brTemporaire = null;

			ModalitePaiementRules.VerifierDatePaiement(modalite.DatePaiement, datePremierFacture, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, modalite, ModalitePaiementLoyerVisuel.Propriete.DatePaiement, true);

      ModalitePaiementRules.VerifierMontantLoyer(modalite.Montant, ref brTemporaire);
      BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, modalite, ModalitePaiementLoyerVisuel.Propriete.Montant, true);

			ModalitePaiementRules.VerifierMontantAssurance(modalite.Assurance, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, modalite, ModalitePaiementLoyerVisuel.Propriete.Assurance, true);

    	ModalitePaiementRules.VerifierMontantPrestationAnnexe(modalite.PrestationAnnexe, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, modalite, ModalitePaiementLoyerVisuel.Propriete.PrestationAnnexe, true);
		}

		/// <summary>
		/// Checks one échéance line against the contract's realisation date. The start and end pair
		/// is checked together and reported under DateFinPeriode. TVACalculee tells the TVA rule
		/// whether a TVA amount is expected. echeance is not null-checked, so callers must pass a
		/// line.
		/// </summary>
		public static void Verifier(DateTime? dateRealisationContrat, bool TVACalculee, EcheanceContratVisuel echeance, ref BusinessResult br)
		{
			BusinessResult brTemporaire = null;

			EcheanceContratRules.VerifierDateFacture(echeance.DateFacture, dateRealisationContrat, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, echeance, EcheanceContratVisuel.Propriete.DateFacture, true);

			EcheanceContratRules.VerifierDateDebutPeriode(echeance.DateDebutPeriode, dateRealisationContrat, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, echeance, EcheanceContratVisuel.Propriete.DateDebutPeriode, true);

			EcheanceContratRules.VerifierDateFinPeriode(echeance.DateFinPeriode, dateRealisationContrat, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, echeance, EcheanceContratVisuel.Propriete.DateFinPeriode, true);

			EcheanceContratRules.VerifierDateDebutEtFinPeriode(echeance.DateDebutPeriode, echeance.DateFinPeriode, BusinessViolationLevel.Error, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, echeance, EcheanceContratVisuel.Propriete.DateFinPeriode, true);

			EcheanceContratRules.VerifierMontantLoyer(echeance.MontantLoyer, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, echeance, EcheanceContratVisuel.Propriete.MontantLoyer, true);

			EcheanceContratRules.VerifierMontantPrestationAnnexe(echeance.MontantPrestationAnnexe, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, echeance, EcheanceContratVisuel.Propriete.MontantPrestationAnnexe, true);

			EcheanceContratRules.VerifierMontantTVA(echeance.MontantTVA, TVACalculee, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, echeance, EcheanceContratVisuel.Propriete.MontantTVA, true);

			EcheanceContratRules.VerifierMontantAssurance(echeance.MontantAssurance, ref brTemporaire);
			BusinessResultHelperCompta.MergeViolations(ref br, ref brTemporaire, echeance, EcheanceContratVisuel.Propriete.MontantAssurance, true);
		}

		/// <summary>
		/// The échéances are converted with a null br, so every line is included and any conversion
		/// violation is discarded. A missing contract or échéance id throws during conversion.
		/// </summary>
		public bool VerifierPresenceEcheancesAvecEcrituresNonSupprimables(ContratSaisieVisuel contrat, List<EcheanceContratVisuel> echeances)
		{
			// Validation des paramètres d'entrées
			if (echeances == null)
			{
				throw new ArgumentNullException("echeances");
			}

			List<EcheanceContrat> echeancesMetier = null;
			BusinessResult br = null;
			echeancesMetier = ValoriserEntiteMetierAPartirEntiteVisuel(echeancesMetier, echeances, contrat, ref br);

			return EcheancierComptaRules.VerifierPresenceEcheancesAvecEcrituresNonSupprimables(echeancesMetier);
		}
		#endregion Verification

		#region CalculEcheancier

		/// <summary>
		/// Converts the screen échéances in full (br starts null) and lets the schedule rules pick
		/// the default recalculation date. A null échéance list throws.
		/// </summary>
		public DateTime? DeterminerDateRecalculEcheancierParDefaut(ContratSaisieVisuel contrat, List<EcheanceContratVisuel> echeances)
		{
			List<EcheanceContrat> echeancesMetier = null;
			BusinessResult br = null;
			echeancesMetier = ValoriserEntiteMetierAPartirEntiteVisuel(echeancesMetier, echeances, contrat, ref br);
			return EcheancierComptaRules.DeterminerDateRecalculEcheancierParDefaut(echeancesMetier);
		}

		/// <summary>
		/// Same conversion as above. Verifier uses the result to limit buyback and termination
		/// dates.
		/// </summary>
		public DateTime? DeterminerDateDerniereEcheanceComptabilisee(ContratSaisieVisuel contrat, List<EcheanceContratVisuel> echeances)
		{
			List<EcheanceContrat> echeancesMetier = null;
			BusinessResult br = null;
			echeancesMetier = ValoriserEntiteMetierAPartirEntiteVisuel(echeancesMetier, echeances, contrat, ref br);
			return EcheancierComptaRules.DeterminerDateDerniereEcheanceComptabilisee(echeancesMetier);
		}

		/// <summary>
		/// Computes the depreciation plan from the screen fields alone, without saving. Missing
		/// dates or a failed exercise load stop it early with violations in br. A null or empty
		/// plan returns null, and null business lines are skipped.
		/// </summary>
		public List<LigneAmortissementContratVisuel> CalculerAmortissements(ContratSaisieVisuel contrat, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (contrat == null)
			{
				throw new ArgumentNullException("contrat");
			}

			SI.CriteresCalculImmoComptable criteresMetier = null;
			// Any content the caller had in br is discarded, so the returned result only reflects
			// this calculation.
			br = new BusinessResult();

			criteresMetier = ValoriserEntiteMetierAPartirEntiteVisuel(criteresMetier, contrat, ref br);
			if (BusinessResultHelperCompta.HasViolations(br))
			{
				return null;
			}

			List<AmortissementImmoContrat> amortissementsMetier = PlanAmortRules.CalculPlanAmortissement(criteresMetier, ref br);

			if (amortissementsMetier != null && amortissementsMetier.Count > 0)
			{
				List<LigneAmortissementContratVisuel> amortissementsVisuel = new List<LigneAmortissementContratVisuel>();
				foreach (AmortissementImmoContrat amortissementMetier in amortissementsMetier)
				{
					if (amortissementMetier != null)
					{
						LigneAmortissementContratVisuel amortissementVisuel = null;
						ValoriserVisuelAPartirMetier(ref amortissementVisuel, amortissementMetier, ref br);
						amortissementsVisuel.Add(amortissementVisuel);
					}
				}
				return amortissementsVisuel;
			}
			return null;
		}

		/// <summary>
		/// Computes a new schedule from the screen fields. Modalités missing a date or amount are
		/// skipped silently, and those failing ModalitePaiementRules.VerifierGlobal are removed
		/// before the calculation. Periods are computed from the creation exercise start. The
		/// result is null when the calculation returns nothing or br holds violations.
		/// </summary>
		public List<EcheanceContratVisuel> CalculerEcheancier(ContratSaisieVisuel contrat, TVA tva, Exercice exerciceCreation, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (contrat == null)
			{
				throw new ArgumentNullException("contrat");
			}
			SC.CriteresCalculEcheancierContratComptable criteresComptables = ValoriserEntiteMetierAPartirEntiteVisuel(null, contrat, true, ref br);
			// With errors ignored, none of the criteria builders writes to br, so this test only
			// reacts to violations already present in the br passed in.
			if (BusinessResultHelperCompta.HasViolations(br))
			{
				return null;
			}

			// Walking backwards keeps Remove from shifting entries not yet visited: with three
			// modalités, removing the one at index 1 leaves index 0 still to be checked next.
			for (int i = criteresComptables.ModalitePaiement.Count - 1; i >= 0; i--)
			{
				SC.ModalitePaiementContratComptable modaliteComptable = criteresComptables.ModalitePaiement[i];
				BusinessResult brModalite = null;
				ModalitePaiementRules.VerifierGlobal(modaliteComptable, contrat.DatePremiereFacture, ref brModalite);
				if ((brModalite != null) && !brModalite.IsSuccess)
				{
					criteresComptables.ModalitePaiement.Remove(modaliteComptable);
				}
			}

			// exerciceCreation must not be null, since its start date is read. br is passed
			// without ref, so this call cannot replace the caller's reference.
			List<EcheanceContrat> echeancesMetier = EcheancierComptaRules.CalculEcheancier(criteresComptables, tva, NombreDecimalesArrondiMontant, exerciceCreation.DtDeb, br);
			if (echeancesMetier == null || (br != null && br.HasViolations()))
			{
				return null;
			}

			List<EcheanceContratVisuel> echeancesVisuel = new List<EcheanceContratVisuel>();
			foreach (EcheanceContrat echeanceMetier in echeancesMetier)
			{
				EcheanceContratVisuel echeanceVisuel = null;
				ValoriserVisuelAPartirMetier(ref echeanceVisuel, echeanceMetier);
				echeancesVisuel.Add(echeanceVisuel);
			}
			return echeancesVisuel;
		}
		/// <summary>
		/// Recalculates the schedule from a given date while keeping the existing échéances. The
		/// accounting criteria are built first (modalité errors ignored), then the existing lines
		/// are converted, and then the rules recompute using the assurance and annex service
		/// preferences.
		/// </summary>
		public List<EcheanceContratVisuel> RecalculerEcheancier(ContratSaisieVisuel contrat, DateTime dateRecalcul, TVA tva, List<EcheanceContratVisuel> echeancesExistantes, ref BusinessResult br)
		{
			// Validation des paramètres d'entrées
			if (contrat == null)
			{
				throw new ArgumentNullException("contrat");
			}
			if (echeancesExistantes == null)
			{
				throw new ArgumentNullException("echeancesExistantes");
			}

			List<EcheanceContrat> echeancesMetier = null;
			
			SC.CriteresCalculEcheancierContratComptable criteresComptables = ValoriserEntiteMetierAPartirEntiteVisuel(null, contrat, true, ref br);
			if (BusinessResultHelperCompta.HasViolations(br))
			{
				return null;
			}

			// The conversion is all or nothing on br; since the previous test returned on
			// violations, all existing échéances are converted here.
			echeancesMetier = ValoriserEntiteMetierAPartirEntiteVisuel(null, echeancesExistantes, contrat, ref br);
			if (echeancesMetier == null || (br != null && br.HasViolations()))
			{
				return null;
			}

			// Cleared so that the returned br only reflects the recalculation, and earlier content
			// does not hide or fake a failure.
			br = null;
			List<EcheanceContrat> echeancesRecalculeesMetier = EcheancierComptaRules.CalculEcheancier(
				criteresComptables,
				echeancesMetier,
				dateRecalcul,
				tva,
				ManagerPreferenceContrat.Instance.EntitePreference.GestionAss,
				ManagerPreferenceContrat.Instance.EntitePreference.GestionPrest,
				NombreDecimalesArrondiMontant,
				ref br);
			if (echeancesRecalculeesMetier != null && !BusinessResultHelperCompta.HasViolations(br))
			{
				List<EcheanceContratVisuel> echeancesRecalculeesVisuel = new List<EcheanceContratVisuel>();
				foreach (EcheanceContrat echeanceRecalculeeMetier in echeancesRecalculeesMetier)
				{
					EcheanceContratVisuel echeanceRecalculeeVisuel = null;
					ValoriserVisuelAPartirMetier(ref echeanceRecalculeeVisuel, echeanceRecalculeeMetier);
					echeancesRecalculeesVisuel.Add(echeanceRecalculeeVisuel);
				}
				return echeancesRecalculeesVisuel;
			}
			return null;
		}
		#endregion CalculEcheancier

		#region Chargement / Enregistrement / Suppression

    /// <summary>
    /// Loads a complete contract and its visa through the contract service for the current folder
    /// and the given exercise. When no contract comes back or br holds violations, both out values
    /// stay null. Otherwise the contract is mapped onto a new screen model; that mapping may add
    /// depreciation violations to br.
    /// </summary>
    public void Charger(Guid contratId, Guid? idExercice, out ContratSaisieVisuel contratVisuel, out VisaEntite visa, out BusinessResult br)
		{
			contratVisuel = null;
			
			visa = null;

			Contrat contrat;
			VisaEntite visaEntite;
			IContratService proxyContrat = ServiceProviderHelper<IContratService>.Instance;
			// ContratComplet asks the service for every part of the contract, which
			// ValoriserVisuelAPartirMetier needs because it throws on missing criteria.
			proxyContrat.ChargerContrat(contratId, EnumCriteresEtendueContrat.ContratComplet,
				Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, idExercice,
				out contrat, out visaEntite, out br);
				
				

			if (contrat == null || (br != null && br.HasViolations()))
			{
				return;
			}

			// Valorisation dans l'objet passé en paramètre de sortie
			ValoriserVisuelAPartirMetier(ref contratVisuel, contrat, ref br);
			visa = visaEntite;
		}

		/// <summary>
		/// Enregistre le contrat.
		/// </summary>
		/// <param name="contrat">Contrat à enregistrer (fluide, transmis par l'appelant ou construit à partir des valeurs des champs).</param>
		/// <param name="idExercice">Exercice d'enregistrement du contrat.</param>
		/// <param name="br">Retour du service.</param>
		public void Enregistrer(ContratSaisieVisuel contrat, Guid idExercice, out BusinessResult br)
		{
			Contrat contratMetier = null;
			br = null;
			// All parts are built first. Any violation stops here, before the service is called.
			contratMetier = ValoriserEntiteMetierAPartirEntiteVisuel(contratMetier, contrat, ref br);
			if (BusinessResultHelperCompta.HasViolations(br))
			{
				return;
			}

			// The extent flags are combined bitwise. Clearing the analytic bit without the
			// analytic-label right matches the builder, which then leaves the analytic part unset.
			EnumCriteresEtendueContrat ctr = EnumCriteresEtendueContrat.ContratComplet;
      
			if(!ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueEtiquette))
      {
        ctr &= ~ EnumCriteresEtendueContrat.EntiteAnalytiqueContrat;
      }
			// Reset so the returned br only holds the service's answer, not the conversion result
			// that was already found clean.
			br = null;
			// Appel proxy
			IContratService proxyContratService = ServiceProviderHelper<IContratService>.Instance;
			Contrat contratRetourne = null;
			proxyContratService.EnregistrerContratAvecRetourDatesModifs(contratMetier, idExercice, ctr, out contratRetourne, out br);

			// The modification dates returned by the service are written back onto the screen
			// object, so the next save sends the dates of this save.
			if (contratRetourne != null)
			{
				contrat.DateModifCriteresEcheancier = contratRetourne.DateModifCriteresEcheancier;
				contrat.DateModifDescription = contratRetourne.DateModifDescription;
				contrat.DateModifEcheancier = contratRetourne.DateModifEcheancier;
				contrat.DateModifImmobilisation = contratRetourne.DateModifImmobilisation;
			}
		}

		/// <summary>
		/// Deletes the contract by id in the current folder. A contract with no id was never saved,
		/// so nothing is called and br stays null.
		/// </summary>
		public static void Supprimer(ContratSaisieVisuel contrat, out BusinessResult br)
		{
			br = null;
			if (contrat.Id.HasValue)
			{
				// Appel proxy
				ServiceProviderHelper<IContratService>.Instance.SupprimerContrat(
					Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, contrat.Id.Value, out br);

			}
		}
		#endregion Chargement / Enregistrement / Suppression

		#region Visa

		/// <summary>
		/// The last visa of one contract, loaded for the current folder.
		/// </summary>
		public static VisaEntite ChargerDernierVisa(Guid contratId, out BusinessResult br)
		{
			return ServiceProviderHelper<IVisaContratService>.Instance.ChargerDernierVisaContrat(contratId, Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out br);
		}

		/// <summary>
		/// The last visa set at module level for the current folder, as opposed to the per-contract
		/// visa above.
		/// </summary>
		public static VisaModule ChargerDernierVisaModule(out BusinessResult br)
		{
			return ServiceProviderHelper<IVisaContratService>.Instance.ChargerDernierVisaModule(Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out br);
		}

		/// <summary>
		/// Poser le visa du contrat.
		/// </summary>
		/// <param name="contrat"></param>
		/// <param name="exercicePose">Exercice de sélection de visibilité des écrans (pour la date de pose).</param>
		/// <param name="br"></param>
		/// <returns>Le visa posé.</returns>
		public static VisaEntite PoserVisa(ContratSaisieVisuel contrat, Exercice exercicePose, out BusinessResult br)
		{
			// Only header data is mapped, so a visa can be set without the description or schedule
			// fields being valid. exercicePose must not be null; the visa builder throws
			// otherwise.
			Contrat contratMetier = null;
			VisaEntite visaMetier = null;

			br = null;
			// Transformation des entité UI ==> ENTITES METIERS
			contratMetier = ValoriserEntiteMetierAPartirEntiteVisuelPourVisa(contratMetier, contrat);
			visaMetier = ValoriserVisaAPartirEntiteVisuelPourPose(visaMetier, contrat, exercicePose);

			// The service returns the recorded visa and reports its outcome through br.
			return ServiceProviderHelper<IVisaContratService>.Instance.EnregistrerVisaContrat(contratMetier, visaMetier, out br);
		}

		/// <summary>
		/// Dépose le visa du contrat.
		/// </summary>
		/// <param name="contrat"></param>
		/// <param name="exerciceDepose">Exercice de sélection de visibilité des écrans (pour la date de dépose).</param>
		/// <param name="br"></param>
		/// <returns>Le visa déposé.</returns>
		public static VisaEntite DeposerVisa(ContratSaisieVisuel contrat, Exercice exerciceDepose, out BusinessResult br)
		{
			// Same header-only mapping as PoserVisa, with a visa marked as removed. exerciceDepose
			// must not be null.
			Contrat contratMetier = null;
			VisaEntite visaMetier = null;

			br = null;
			// Transformation des entité UI ==> ENTITES METIERS
			contratMetier = ValoriserEntiteMetierAPartirEntiteVisuelPourVisa(contratMetier, contrat);
			visaMetier = ValoriserVisaAPartirEntiteVisuelPourDepose(visaMetier, contrat, exerciceDepose);

			return ServiceProviderHelper<IVisaContratService>.Instance.EnregistrerVisaContrat(contratMetier, visaMetier, out br);
		}
		#endregion Visa
	}
}
