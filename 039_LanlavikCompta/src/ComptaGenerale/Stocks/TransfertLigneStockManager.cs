using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using System.Windows;
using System.Text;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.Stocks.Interop;
using System;
using Lanlavik.Compta.ComptaGenerale.Stocks.UIRules;
using Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
	/// <summary>
	/// Classe permettant de transférer les lignes du journal général en des lignes de stocks.
	/// </summary>
	public class TransfertLigneStockManager : IConsultationMvtUIIntegrationUnCompte
	{
		#region Variables Privées
		/// <summary>
		/// Contexte de l'objet.
		/// </summary>
		private ObjectContext _contexte;
		#endregion

		#region Paramètres méthode TransfererVersModuleStock
		/// <summary>
		/// Identifiant du dossier dans lequel on travaille actuellement.
		/// </summary>
		private Guid DossierId { get; set; }
		#region Paramètres méthode RecupererExercicePeriode
		/// <summary>
		/// Période situation sélectionnée pour le transfert vers module stock.
		/// </summary>
		private Periode Periode { get; set; }
		/// <summary>
		/// Période de type Exercice associé à la période situation sélectionnée pour le transfert vers module stock.
		/// </summary>
		private Periode PeriodeExercice { get; set; }
		/// <summary>
		/// Exercice associé à la période situation sélectionnée pour le transfert vers module stock.
		/// </summary>
		private Exercice Exercice { get; set; }
		#endregion
		/// <summary>
		/// Booléen indiquant le mode de transfert : automatique à manuel.
		/// </summary>
		private bool EstModeAutomatique { get; set; }
		/// <summary>
		/// Paramétrages stock des comptes.
		/// </summary>
		private ParamStocksApproGL ParamStocksApproGL { get; set; }
		/// <summary>
		/// Liste des comptes du tiers auxiliaire.
		/// </summary>
		private IEnumerable<Compte> ListeCompte { get; set; }
		/// <summary>
		/// <see langword="true" /> si l'utilisateur possède les droits sur le module stock, <see langword="false" /> sinon.
		/// Note : cf #186838.
		/// </summary>
		private bool PossedeDroitStockAppro { get; set; }
		#endregion

		#region Properties
		/// <summary>
		/// Membres identiques à la classe <see cref="ConsultationMvtUIIntegrationUnCompte"/> pour pouvoir les passer en paramètre.
		/// </summary>
		#region ConsultationMvtUIIntegrationUnCompte
		/// <summary>
		/// Le compte.
		/// </summary>
		public Compte Compte { get; private set; }
		/// <summary>
		/// Sens normal du compte.
		/// </summary>
		public SensMontant SensNormalCompte { get; private set; }
		/// <summary>
		/// Ligne Paramétrages stock du compte.
		/// </summary>
		public LigneParamStocksApproGL LigneParamStocksApproGLCompte { get; private set; }
		/// <summary>
		/// Identifiant du compte stock magasin.
		/// </summary>
		public Guid? CompteLieStockMagasinId { get; private set; }
		/// <summary>
		/// Identifiant du compte stock en cours.
		/// </summary>
		public Guid? CompteLieStockEnCoursId { get; private set; }
		#endregion
		#region IConsultationMvtUIIntegration
		/// <inheritdoc cref="IConsultationMvtUIIntegration.DonnerAxeStockApprosId"/>
		public Guid DonnerAxeStockApprosId(Guid exerciceId)
		{
			return ConsultationMvtUIIntegration.DonnerAxeStockApprosId(exerciceId);
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.DonnerListeAxe"/>
		public IEnumerable<Axe> DonnerListeAxe(Guid exerciceId)
		{
			return ConsultationMvtUIIntegration.DonnerListeAxe(exerciceId);
		}
		#endregion
		#region Private
		/// <summary>
		/// Objet d'intégration de consultation mouvement .
		/// </summary>
		private IConsultationMvtUIIntegrationUnCompte ConsultationMvtUIIntegration { get; set; }
		/// <summary>
		/// Couche Data de la période (ComptaGenerale.Periodes).
		/// </summary>
		private PeriodeDataProvider PeriodeDataProvider
		{
			get { return _contexte.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description); }
		}
		/// <summary>
		/// Couche Data du compte (ComptaGenerale.ParametresGeneraux.Comptes).
		/// </summary>
		private CompteDataProvider CompteDataProvider
		{
			get { return _contexte.InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
		}
		/// <summary>
		/// Données du contexte du dossier.
		/// </summary>
		private ContextDossierCourant ContextDossierCourant
		{
			get { return _contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description); }
		}
		#endregion
		#endregion

		#region Constructeurs
		/// <summary>
		/// Constructeur de <see cref="TransfertLigneStockManager"/>.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier.</param>
		/// <param name="estModeAutomatique"><see langword="true" /> si c'est en mode automatique, <see langword="false" /> si manuel.</param>
		/// <param name="possedeDroitStockAppro">
		/// <see langword="true" /> si l'utilisateur possède les droits sur le module stock, <see langword="false" /> sinon.
		/// Note : cf #186838.
		/// </param>
		/// <param name="paramStocksApproGL">Paramétrages stock des comptes.</param>
		/// <param name="listeCompte">Liste de compte du tiers.</param>
		/// <param name="consultationMvtUIIntegration">L'objet d'intégration pour consultation mouvement.</param>
		/// <param name="objectProviderOwner">Owner ayant le context requis.</param>
		private TransfertLigneStockManager(Guid dossierId, bool estModeAutomatique, bool possedeDroitStockAppro, ParamStocksApproGL paramStocksApproGL, IEnumerable<Compte> listeCompte, IConsultationMvtUIIntegrationUnCompte consultationMvtUIIntegration, IObjectProviderOwner objectProviderOwner)
		{
			// Only this argument is checked; a null objectProviderOwner throws on the next access
			// to its context.
			if (consultationMvtUIIntegration == null)
			{
				throw new ArgumentNullException("consultationMvtUIIntegration");
			}

			_contexte = objectProviderOwner.Context;
			DossierId = dossierId;
			EstModeAutomatique = estModeAutomatique;
			PossedeDroitStockAppro = possedeDroitStockAppro;
			ParamStocksApproGL = paramStocksApproGL;
			ConsultationMvtUIIntegration = consultationMvtUIIntegration;
			ListeCompte = listeCompte;
		}
		#endregion

		#region Fonctions Publiques
		/// <summary>
		/// Méthode vérifiant les paramètres et lançant le processus de transfert du journal général vers le module stock.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier dans lequel on travaille actuellement.</param>
		/// <param name="periodeId">Identifiant de la période situation sélectionnée pour le transfert vers module stock.</param>
		/// <param name="estModeAutomatique"><see langword="true" /> si c'est en mode automatique, <see langword="false" /> si manuel.</param>
		/// <param name="possedeDroitStockAppro">
		/// <see langword="true" /> si l'utilisateur possède les droits sur le module stock, <see langword="false" /> sinon.
		/// Note : cf #186838.
		/// </param>
		/// <param name="paramStocksApproGL">Paramétrages stock des comptes.</param>
		/// <param name="listeCompte">Liste de compte du tiers.</param>
		/// <param name="consultationMvtUIIntegration">L'objet d'intégration pour consultation mouvement.</param>
		/// <param name="objectProviderOwner">Owner ayant le context requis.</param>
		/// <returns>True si le transfert a été réalisé, sinon False.</returns>
		public static BusinessResult<bool> TransfererVersModuleStock(Guid dossierId, Guid? periodeId, bool estModeAutomatique, bool possedeDroitStockAppro, ParamStocksApproGL paramStocksApproGL, IEnumerable<Compte> listeCompte, IConsultationMvtUIIntegrationUnCompte consultationMvtUIIntegration, IObjectProviderOwner objectProviderOwner)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();
			TransfertLigneStockManager transfertLigneStockManager = new TransfertLigneStockManager(dossierId, estModeAutomatique, possedeDroitStockAppro, paramStocksApproGL, listeCompte, consultationMvtUIIntegration, objectProviderOwner);

			BusinessResult<bool> verification = transfertLigneStockManager.VerifierTransfererVersModuleStock(periodeId);
			result.Merge(verification);
			result.Value = verification.Value;

			// The transfer runs only when checks passed and the user confirmed; a false value with
			// success means "nothing to do", not an error.
			if (result.IsSuccess && result.Value)
			{
				BusinessResult businessResult = transfertLigneStockManager.TransfererVersModuleStock();
				result.Merge(businessResult);
			}

			return result;
		}
		#endregion

		#region Fonctions Privées
		/// <summary>
		/// Méthode lançant le processus de transfert du journal général vers le module stock.
		/// </summary>
		/// <returns>Résultat métier de l'opération.</returns>
		private BusinessResult TransfererVersModuleStock()
		{
			BusinessResult result = new BusinessResult();
			// The wait status is always turned off in the finally block, even when a step throws.
			Wait.EnableWaitStatus();
			try
			{
				BusinessResult<Dictionary<Compte, List<LigneConsultationMvtUI>>> chargerListeMvtUI = ChargerListeMvtUI(ListeCompte);
				result.Merge(chargerListeMvtUI);
				// An empty dictionary, which happens when no account has stock settings, ends the
				// process with success and nothing sent.
				if (result.IsSuccess && chargerListeMvtUI.Value.IsNotNullOrEmpty())
				{
					result.Merge(VerifierAvertirIncoherence(chargerListeMvtUI.Value));
					if (result.IsSuccess)
					{
						BusinessResult<List<LigneStockInterop>> interop = new TransfertModuleStockUIRules(_contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant, DecimalExtensions.NBDECIMALESDEFAUTQUANTITE, DecimalExtensions.NBDECIMALESDEFAUTPOURCENTAGE).GenererPourTransfertModuleStock(DossierId, Exercice, chargerListeMvtUI.Value, ListeCompte, ParamStocksApproGL, this);
						result.Merge(interop);
						if (result.IsSuccess && interop.Value != null)
						{
							BusinessResult interopResult = Lanlavik.Compta.Stocks.Interop.StocksInteropServiceSender.TransfererVersModuleStock(Exercice.Code, interop.Value, ParamStocksApproGL, false);
							result.Merge(interopResult);
							if (result.IsSuccess)
							{
								// Sauvegarde TransfertStock
								BusinessResult saveResult = SauvegarderTransfererVersModuleStock(interop.Value);
								result.Merge(saveResult);
								if (!result.IsSuccess)
								{
									// Undoes the send by calling the same sender with the last
									// flag set, with the same exercise code and lines, so the
									// stock module drops what it just received. Without it the
									// stock module would hold movements while the period still
									// shows them as not transferred.
									BusinessResult rollBackResult = Lanlavik.Compta.Stocks.Interop.StocksInteropServiceSender.TransfererVersModuleStock(Exercice.Code, interop.Value, ParamStocksApproGL, true);
									result.Merge(rollBackResult);
								}
							}
						}
					}
				}
			}
			finally
			{
				Wait.DisableWaitStatus();
			}
			return result;
		}

		/// <summary>
		/// Vérifie dans le cas d'un mouvement en comptabilité analytique avec les comptes 455,545,200x puis avertir l'utilisateur.
		/// </summary>
		/// <param name="listeMvtUIParCompte">Liste de mouvements par compte.</param>
		/// <returns>Résultat métier de l'opération.</returns>
		private BusinessResult VerifierAvertirIncoherence(Dictionary<Compte, List<LigneConsultationMvtUI>> listeMvtUIParCompte)
		{
			BusinessResult result = new BusinessResult();
			List<LigneConsultationMvtUI> listeMouvementsVentilation = new List<LigneConsultationMvtUI>();
			// True when the same lines hold both analytic and tertiary entry classes; each list is
			// scanned twice.
			Func<IEnumerable<LigneConsultationMvtUI>, bool> controlerAnalytiqueEtTertiaire = lignes => lignes.Any(l => l.ClasseEcriture == ClasseEcriture.Analytique) && lignes.Any(l => l.ClasseEcriture == ClasseEcriture.Tertiaire);

			// Vérification du compte analytique initial si il y a un conflit on affiche un avertissement sinon vérification des comptes déduits pour l'envoi au module stock
			foreach (KeyValuePair<Compte, List<LigneConsultationMvtUI>> mouvements in listeMvtUIParCompte)
			{
				// All lines are gathered so the mixed-class check is also run across accounts; two
				// accounts can each be consistent while together they mix both classes.
				listeMouvementsVentilation.AddRange(mouvements.Value);
				if (controlerAnalytiqueEtTertiaire(mouvements.Value))
				{
					DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.MsgAvertissementTransfertVersModuleStockAvecVentilationCompteGestionEtFiscal", MessageBoxButton.OK, mouvements.Key.CompteInfosBase.Compte);
				}
			}

			// Vérification de la liste de tous les mouvements afin de controler que le mouvement n'est pas déjà imputé
			if (!listeMouvementsVentilation.IsNullOrEmpty() && controlerAnalytiqueEtTertiaire(listeMouvementsVentilation))
			{
				DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.MsgAvertissementTransfertVersModuleStockAvecVentilationGestionEtFiscal", MessageBoxButton.OK);
			}

			// Gestion des comptes déduits de la transposition des comptes analytiques.
			IEnumerable<LigneConsultationMvtUI> listeMouvementsCompteNonAnalytique = listeMvtUIParCompte.Values
				.SelectMany(mouvements => mouvements)
				.Where(mouvement => !ListeCompte.Any(compteAna => compteAna.CompteInfosBase.Compte.Equals(mouvement.Compte)))
				.ToList();

			// Vérification du compte déduit afin de controler et d'afficher un message si les comptes ne sont pas renseigner en tant que compte Analytique
			StringBuilder comptesNonTrouve = new StringBuilder();
			const string separator = ", ";
			// Distinct lists each account only once; with "601" and "602" the text is "601, 602, "
			// and the trailing separator is removed below.
			foreach (string compte in listeMouvementsCompteNonAnalytique.Select(m => m.Compte).Distinct())
			{
				comptesNonTrouve.Append(compte + separator);
			}

			if (!comptesNonTrouve.IsEmpty())
			{
				// This error stops the transfer before anything is sent to the stock module.
				result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.MsgErreurMouvementCompteNonAnalytique", comptesNonTrouve.ToString().ReplaceLast(separator, String.Empty));
			}

			return result;
		}

		/// <summary>
		/// Méthode permettant d'initialiser la Dictionnaire de mouvement par compte.
		/// </summary>
		/// <param name="listeCompte">Liste de compte du tiers.</param>
		/// <returns>Dictionnaire de mouvement par compte.</returns>
		private BusinessResult<Dictionary<Compte, List<LigneConsultationMvtUI>>> ChargerListeMvtUI(IEnumerable<Compte> listeCompte)
		{
			BusinessResult<Dictionary<Compte, List<LigneConsultationMvtUI>>> result = new BusinessResult<Dictionary<Compte, List<LigneConsultationMvtUI>>>
			{
				Value = new Dictionary<Compte, List<LigneConsultationMvtUI>>()
			};

			if (listeCompte != null)
			{
				foreach (Compte compte in listeCompte)
				{
					// The account context must be set first because it fills the stock settings
					// line and the linked stock account ids that the movement load reads.
					result.Merge(ChangerContexteCompteCourant(compte));
					if (!result.IsSuccess)
					{
						// Loading stops at the first account whose context fails, and the accounts
						// already loaded stay in the dictionary.
						break;
					}

					// Accounts with no stock settings line are skipped and do not appear in the
					// dictionary.
					if (LigneParamStocksApproGLCompte != null)
					{
						BusinessResult<List<LigneConsultationMvtUI>> chargerListeMvtUI = ChargerListeMvtUI(compte);
						result.Merge(chargerListeMvtUI);
						if (result.IsSuccess && chargerListeMvtUI.Value != null)
						{
							result.Value.Add(compte, chargerListeMvtUI.Value);
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Méthode permettant d'obtenir une liste de mouvements du compte.
		/// </summary>
		/// <param name="compte">Le compte.</param>
		/// <returns>Liste de mouvements du compte.</returns>
		private BusinessResult<List<LigneConsultationMvtUI>> ChargerListeMvtUI(Compte compte)
		{
			BusinessResult<List<LigneConsultationMvtUI>> result = new BusinessResult<List<LigneConsultationMvtUI>>();

			FiltreMvtTransfertStock filtre = new FiltreMvtTransfertStock();
			filtre.DossierId = DossierId;
			filtre.PeriodeSituationId = Periode.Id;
			filtre.PeriodeSituationDateFin = Periode.DtFin;
			filtre.PeriodeExerciceId = PeriodeExercice.Id;
			filtre.CompteId = compte.Id;
			filtre.CompteLieStockMagasinId = CompteLieStockMagasinId;
			filtre.CompteLieStockEnCoursId = CompteLieStockEnCoursId;

			IMouvementStockApproStreamingService service = ServiceProviderHelper<IMouvementStockApproStreamingService>.Instance;
			try
			{
				// The stream response is disposed before the streaming service is released in the
				// finally block.
				using (StreamResponse streamResponse = service.ChargerListeMvtStockAppro(filtre))
				{
					// When the streaming call reports failure, its result is merged, so this
					// method returns the failure and the load stops.
					result.Merge(streamResponse.Br);
					if (result.IsSuccess)
					{
						BusinessResult<List<LigneConsultationMvtUI>> listeLigneConsultationMvtUIBR = ConsultationMvtUITransformation.ConsultationMvtVersLigneConsultationMvtUI(DossierId, streamResponse.Stream, this, TypeChargementConsultationMvt.ConsultationGLAnalytique);
						result.Merge(listeLigneConsultationMvtUIBR);
						if (result.IsSuccess)
						{
							result.Value = listeLigneConsultationMvtUIBR.Value;
						}
					}
				}
			}
			finally
			{
				// The service is released even when reading the stream throws.
				ServiceStreamingHelper.LibererServiceStreaming(service);
			}

			return result;
		}

		/// <summary>
		/// Méthode vérifiant les paramètres préréquis au transfert vers le module stock.
		/// </summary>
		/// <param name="periodeId">Identifiant de la période séléctionnée dans le formulaire pour le transfert.</param>
		/// <returns>Retourne le résultat métier de la vérification ainsi que la valeur du booléen true = on peut lancer le transfert, false = non.</returns>
		private BusinessResult<bool> VerifierTransfererVersModuleStock(Guid? periodeId)
		{
			BusinessResult<bool> result = new BusinessResult<bool> { Value = true };

			// Missing rights or missing stock settings end the check quietly with false and no
			// message, so the caller sees success without a transfer.
			if (!PossedeDroitStockAppro || ParamStocksApproGL == null)
			{
				result.Value = false;
			}

			// Si aucune période n'a été séléctionnée lors du clic, on ne fait rien.
			if (result.IsSuccess && result.Value && periodeId == null)
			{
				result.Value = false;
				if (!EstModeAutomatique)
				{
					result.AddWarning(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.MsgErreurTransfertVersModuleStockPeriodeIncomplete");
				}
			}

			// Vérification du type de période pour pouvoir faire des contrôles sur la période situation sélectionnée
			if (result.IsSuccess && result.Value)
			{
				result.Merge(RecupererExercicePeriode(periodeId));
			}

			// Si le mode est automatique et que la période n'a pas été modif on ne transfert pas
			if (result.IsSuccess && result.Value && EstModeAutomatique)
			{
				// In automatic mode only periods changed since the last transfer are sent; an
				// unchanged period ends the check with false and no warning.
				if (!Periode.EstModifLigneStock)
				{
					result.Value = false;
				}
			}

			// A closed stock state of the exercise blocks the transfer in both modes; only the
			// warning text differs between automatic and manual.
			if (result.IsSuccess && result.Value && Exercice.EtatStockId == EtatExercice.Clos)
			{
				result.Value = false;
				if (EstModeAutomatique)
				{
					result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.MsgErreurTransfertVersModuleStockClosAutomatique");
				}

				else
				{
					result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.MsgErreurTransfertVersModuleStockClosManuel");
				}
			}

			if (result.IsSuccess && result.Value)
			{
				// The user confirms even in automatic mode; the answer becomes the result value,
				// so "No" ends the process with success and false.
				bool isYes = DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.MsgConfirmTransfertVersModuleStock", MessageBoxButton.YesNo, MessageBoxResult.Yes) == MessageBoxResult.Yes;
				result.Value = isYes;
			}

			return result;
		}

		/// <summary>
		/// Méthode permettant de récupérer la période de type Exercice associé à la période situation.
		/// </summary>
		/// <param name="periodeId">Identifiant de la période séléctionnée dans le formulaire pour le transfert.</param>
		/// <returns>Résultat métier de l'opération.</returns>
		private BusinessResult RecupererExercicePeriode(Guid? periodeId)
		{
			BusinessResult result = new BusinessResult();

			BusinessResult<List<Periode>> listePeriodeBR = ServiceProviderHelper<IPeriodeService>.Instance.ChargerListePeriodeDossier(DossierId, NiveauContenuPeriode.Clef);
			result.Merge(listePeriodeBR);
			if (result.IsSuccess && !listePeriodeBR.Value.IsNullOrEmpty())
			{
				// First throws if no period matches the given id, and an empty or failed load
				// leaves Periode, PeriodeExercice and Exercice unset, which the steps below then
				// read.
				Periode = listePeriodeBR.Value.First(p => p.Id.IsEqual(periodeId));
				// The exercise period is the period of the same exercise that is not a situation
				// period; the movement filter needs both ids.
				PeriodeExercice = listePeriodeBR.Value.First(p => p.ExerciceId.IsEqual(Periode.ExerciceId) && !p.EstSituation);

				BusinessResult<Exercice> exerciceBR = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParId(DossierId, Periode.ExerciceId);
				result.Merge(exerciceBR);
				// When the exercise is not found without an error, Exercice keeps its previous
				// value, which may be null, and later steps read Exercice.EtatStockId and
				// Exercice.Code.
				if (exerciceBR.IsSuccess && exerciceBR.Value != null)
				{
					Exercice = exerciceBR.Value;
				}
			}

			return result;
		}

		/// <summary>
		/// Méthode permettant de sauvegarder le transfert vers le module stock Appro.
		/// </summary>
		/// <param name="listeLigneStockInterop">La liste de mouvement transférée.</param>
		/// <returns>Résultat métier de l'opération.</returns>
		private BusinessResult SauvegarderTransfererVersModuleStock(List<LigneStockInterop> listeLigneStockInterop)
		{
			BusinessResult result = new BusinessResult();

			List<LigneAffectationAnaLigneStock> listeLigneAffectationAnaLigneStock = new List<LigneAffectationAnaLigneStock>();
			foreach (LigneStockInterop ligneStockInterop in listeLigneStockInterop)
			{
				// All analytic allocations of the sent lines are saved in one call for the
				// exercise of the period.
				listeLigneAffectationAnaLigneStock.AddRange(ligneStockInterop.ListeAffectationsAnalytiques);
			}

			BusinessResult membershipBR = ServiceProviderHelper<IRepartitionAnalytiqueImmoStockService>.Instance.GererRepartAnaPourTransfertVersModuleStock(DossierId, Periode.ExerciceId, listeLigneAffectationAnaLigneStock, ParamStocksApproGL);
			result.Merge(membershipBR);

			if (result.IsSuccess)
			{
				// Clearing this flag is what stops the next automatic run from sending the same
				// period again, since the automatic mode skips periods whose flag is false.
				Periode.EstModifLigneStock = false;
				Periode.DtTransfertLignesStock = DateTime.Now;

				BusinessResult periodeBR = ServiceProviderHelper<IPeriodeService>.Instance.EnregistrerPeriode(Periode);
				result.Merge(periodeBR);

				if (result.IsSuccess)
				{
					// The cache is updated only after the period was saved, so the cache never
					// shows a transferred state that the store does not hold.
					PeriodeDataProvider.ModifierPeriodeDansCache(Periode);
				}
			}

			return result;
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.NouvelleEcritureUI"/>
		public void NouvelleEcritureUI(EcritureConsultationMvtUI ecriture)
		{
			ConsultationMvtUIIntegration.NouvelleEcritureUI(ecriture);
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.ObtenirEcritureUI"/>
		public EcritureConsultationMvtUI ObtenirEcritureUI(Guid ecritureId)
		{
			return ConsultationMvtUIIntegration.ObtenirEcritureUI(ecritureId);
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.ObtenirListeNumeroCompte"/>
		public BusinessResult<List<string>> ObtenirListeNumeroCompte(Guid dossierId, Guid exerciceId, List<Guid> listeCompteId)
		{
			return ConsultationMvtUIIntegration.ObtenirListeNumeroCompte(dossierId, exerciceId, listeCompteId);
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.CompleterLigneConsultationUI"/>
		public BusinessResult CompleterLigneConsultationUI(LigneConsultationMvtUI ligne)
		{
			BusinessResult result = new BusinessResult();
			// The second completion step runs only when the first succeeded, and it uses the
			// current account's normal direction set by ChangerContexteCompteCourant.
			result.Merge(ConsultationGLAnalytiqueUIRules.CompleterLigneConsultationUI(ligne, Compte.CompteInfosBase.Compte));
			if (result.IsSuccess)
			{
				result.Merge(ConsultationGLAnalytiqueUIRules.CompleterLigneConsultationUI(ligne, SensNormalCompte, ModeAffichageGLAnalytique.Anouveau, axeId => false, false, ContextDossierCourant.NombreDecimalesArrondiMontant, this));
			}

			return result;
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.ChargerListeCompte"/>
		public BusinessResult<IEnumerable<Compte>> ChargerListeCompte(Guid dossierId, Guid exerciceId)
		{
			return ConsultationMvtUIIntegration.ChargerListeCompte(dossierId, exerciceId);
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.ObtenirNiveauContenuCompte"/>
		public NiveauContenuCompte ObtenirNiveauContenuCompte()
		{
			return ConsultationMvtUIIntegration.ObtenirNiveauContenuCompte();
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.ChargerListeIntervalle"/>
		public BusinessResult<List<IntervalleCompte>> ChargerListeIntervalle(Guid dossierId, List<short> listeCode)
		{
			return ConsultationMvtUIIntegration.ChargerListeIntervalle(dossierId, listeCode);
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.ChargerIntervalle"/>
		public BusinessResult<IntervalleCompte> ChargerIntervalle(Guid dossierId, short code)
		{
			return ConsultationMvtUIIntegration.ChargerIntervalle(dossierId, code);
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.ChargerCompte"/>
		public BusinessResult<Compte> ChargerCompte(Guid dossierId, Guid exerciceId, Guid compteId)
		{
			return ConsultationMvtUIIntegration.ChargerCompte(dossierId, exerciceId, compteId);
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.ChargerListeActivite"/>
		public BusinessResult<IEnumerable<Activite>> ChargerListeActivite(Guid dossierId, Guid exerciceId, Guid axeId)
		{
			return ConsultationMvtUIIntegration.ChargerListeActivite(dossierId, exerciceId, axeId);
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.ChargerAxe"/>
		public BusinessResult<Axe> ChargerAxe(Guid dossierId, Guid exerciceId, Guid axeId)
		{
			return ConsultationMvtUIIntegration.ChargerAxe(dossierId, exerciceId, axeId);
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegration.ObtenirModeReglement"/>
		public BusinessResult<ModeReglementCO> ObtenirModeReglement(Guid dossierId, Guid modeReglement)
		{
			return ConsultationMvtUIIntegration.ObtenirModeReglement(dossierId, modeReglement);
		}

		/// <inheritdoc cref="IConsultationMvtUIIntegrationUnCompte.ChangerContexteCompteCourant"/>
		public BusinessResult ChangerContexteCompteCourant(Compte compte)
		{
			BusinessResult result = new BusinessResult();
			Compte = compte;
			// Compte and the settings line are set before the normal direction is read, since
			// CompleterLigneConsultationUI uses these members during the load.
			LigneParamStocksApproGLCompte = ParamStocksApproGLRules.ObtenirLigneParamStocksApproGL(ParamStocksApproGL, compte.CompteInfosBase.Compte);

			BusinessResult<SensMontant> businessResult = ConsultationGLAnalytiqueUIRules.ObtenirSensNormalCompte(Compte, this);
			result.Merge(businessResult);
			if (result.IsSuccess)
			{
				SensNormalCompte = businessResult.Value;
			}

			// The linked ids are reset for each account so ids from the previous account never
			// leak into the next filter.
			CompteLieStockMagasinId = null;
			CompteLieStockEnCoursId = null;
			if (LigneParamStocksApproGLCompte != null)
			{
				// A one-range interval from the settings line selects the accounts of the list
				// that fall within the configured range.
				List<IntervalleCompte> listeIntervalleCompte = new List<IntervalleCompte> { new IntervalleCompte { ListeIntervalle = new List<IntervalleDetail> { new IntervalleDetail { CompteDebut = LigneParamStocksApproGLCompte.CompteDebutIntervalle, CompteFin = LigneParamStocksApproGLCompte.CompteFinIntervalle, Ordre = 0 } } } };

				Compte compteParametrageParInterval = IntervalleRules.FiltrerParIntervalle(ListeCompte.ToList(), listeIntervalleCompte).FirstOrDefault();
				// The linked stock accounts are looked up only when the current account is the
				// first one of the list within the range; other accounts in the range keep null
				// ids.
				if (compteParametrageParInterval != null && compteParametrageParInterval.Id.Equals(compte.Id))
				{
					// The account number length of the dossier is passed so the configured numbers
					// are matched at the dossier's length.
					short? longueurMaximale = _contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
					BusinessResult<Guid?> businessResultStockMagasin = CompteDataProvider.ObtenirCompteId(DossierId, Exercice.Id, LigneParamStocksApproGLCompte.CompteMagasin, longueurMaximale);
					result.Merge(businessResultStockMagasin);
					if (result.IsSuccess)
					{
						CompteLieStockMagasinId = businessResultStockMagasin.Value;
					}

					BusinessResult<Guid?> businessResultStockEnCours = CompteDataProvider.ObtenirCompteId(DossierId, Exercice.Id, LigneParamStocksApproGLCompte.CompteEnCours, longueurMaximale);
					result.Merge(businessResultStockEnCours);
					if (result.IsSuccess)
					{
						CompteLieStockEnCoursId = businessResultStockEnCours.Value;
					}
				}
			}
			return result;
		}
		#endregion
	}
}
