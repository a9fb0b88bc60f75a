/*
 * Decides from two account intervals (codes 21 and 12) whether an entry line should create a fixed
 * asset or a subsidy. It freezes a copy of that line and opens the asset entry, either in the web
 * module or, when that module is not activatable, through ImmosInteropUIServiceSender. A caller
 * first freezes a line with FigerInformationSaisieCreationImmobilisationWeb or
 * FigerInformationsSaisieImmo. The VAT, confirmation and launch methods then read that copy, and
 * the web launch clears it afterwards. A web connection provider is cached per fiscal year and
 * shared by the asset entry and the account-repository sync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Commun;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.Interop;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.SPA;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.SaisieImmobilisationWeb
{
	public class SaisieImmobilisationHelper
	{
		/// <summary>
		/// Static, so every helper instance resolves its data providers from this same context.
		/// </summary>
		private static ObjectContext _context = new ObjectContext();

		/// <summary>
		/// Rebuilt by InitialiserFixedAssetToCreate just before each web launch and passed
		/// unchanged to the web connector.
		/// </summary>
		private FixedAssetToCreate _entityToCreate;
		private Guid _dossierId;
		private readonly CO_PrefGenerale _prefGenerale;
		/// <summary>
		/// Frozen copy of the line being turned into an asset, null until a Figer method runs and
		/// reset after a web launch. The launch, VAT and interop methods read it without a null
		/// check, so a Figer call must come first.
		/// </summary>
		private ParametrageSaisieImmobilisation _parametrageSaisieImmobilisation;

		/// <summary>
		/// Set only in the constructor; stays null when the lookup fails or returns no range list,
		/// and then every interval test in this class answers false.
		/// </summary>
		private IntervalleCompte _intervalle21;
		private IntervalleCompte _intervalle12;
		/// <summary>
		/// Connection provider cached for the fiscal year held in _exerciceId;
		/// InitialiserConnexionWeb decides when to rebuild it.
		/// </summary>
		private FournisseurProprietesConnexionImmobilisationsWeb _fournisseurProprietesConnexionImmobilisationsWeb;
		private Guid _exerciceId;

		public bool EstModuleImmobilisationWebActif
		{
			get
			{
				bool estModuleImmobilisationWebActif = false;

				// Without general preferences the web module counts as inactive, so launches take
				// the interop path.
				if (_prefGenerale != null)
				{
					estModuleImmobilisationWebActif = ModuleAccesImmobilisationsVersWebRules.EstActivable(_prefGenerale);
				}

				return estModuleImmobilisationWebActif;
			}
		}

		public SaisieImmobilisationHelper(Guid dossierId,
			CO_PrefGenerale prefGenerale)
		{
			_dossierId = dossierId;
			_prefGenerale = prefGenerale;
			// Intervals are read only here, so a helper keeps the dossier's interval setup as it
			// was at construction.
			InitialiserIntervalles();
		}

		private void InitialiserIntervalles()
		{
			BusinessResult<IntervalleCompte> intervalle21 = _context.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description)
				.CodeVersIntervalle(_dossierId, IntervalleRules.CodeInterv_21_CptesSubventionInvestissement);

			BusinessResult<IntervalleCompte> intervalle12 = _context.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description)
				.CodeVersIntervalle(_dossierId, IntervalleRules.CodeInterv_12_CptesPourCreationAutoImmo);

			// A result without a range list is treated like a failed lookup.
			if (intervalle21.IsSuccess && intervalle21.Value != null && intervalle21.Value.ListeIntervalle != null)
			{
				_intervalle21 = intervalle21.Value;
			}

			if (intervalle12.IsSuccess && intervalle12.Value != null && intervalle12.Value.ListeIntervalle != null)
			{
				_intervalle12 = intervalle12.Value;
			}
		}


		/// <summary>
		/// Check if the account is account fixed asset or not
		/// </summary>
		/// <param name="compte">account Account</param>
		/// <returns>Check if account in the interval account</returns>
		public bool EstCompteDansIntervalleCompteImmobilisation(string compte)
		{
			// Both intervals must have loaded; the account then only has to fall in either one,
			// whatever the debit or credit side.
			return _intervalle12 != null && _intervalle21 != null && !string.IsNullOrEmpty(compte) && (IntervalleRules.EstDansIntervalle(compte, _intervalle12) || IntervalleRules.EstDansIntervalle(compte, _intervalle21));
		}

		public BusinessResult<bool> EstCreationImmobilisationPossible(List<ParametrageSaisieImmobilisation> parametrageSaisieImmobilisations)
		{
			// Never carries an error: it starts at false and only the scan below can set it, so an
			// empty list or a missing interval gives false.
			BusinessResult<bool> result = new BusinessResult<bool> { Value = false };

			if (_intervalle21 != null && _intervalle12 != null)
			{
				foreach (ParametrageSaisieImmobilisation ligneParametrageSaisieImmobilisation in parametrageSaisieImmobilisations)
				{
					// A line qualifies when it is credited on an interval 21 account or debited on
					// an interval 12 account; e.g. a line with only a debit, on an account found
					// only in interval 21, does not qualify. The loop stops at the first match.
					if (!String.IsNullOrEmpty(ligneParametrageSaisieImmobilisation.Compte) &&
					    ((IntervalleRules.EstDansIntervalle(ligneParametrageSaisieImmobilisation.Compte, _intervalle21) && ligneParametrageSaisieImmobilisation.MontantCredit > 0) ||
					     (IntervalleRules.EstDansIntervalle(ligneParametrageSaisieImmobilisation.Compte, _intervalle12) && ligneParametrageSaisieImmobilisation.MontantDebit > 0)))
					{
						result.Value = true;
						break;
					}
				}
			}

			return result;
		}

		private void InitialiserFixedAssetToCreate(List<Document> documents)
		{
			// The invoice date wins over the piece date; with neither, the acquisition date is the
			// current UTC time.
			DateTime? dateForDate = _parametrageSaisieImmobilisation.DatePiece;
			if (_parametrageSaisieImmobilisation.DateFacture != null)
			{
				dateForDate = _parametrageSaisieImmobilisation.DateFacture;
			}

			_entityToCreate = new FixedAssetToCreate()
			{
				AccountNumber = _parametrageSaisieImmobilisation.Compte,
				Label = _parametrageSaisieImmobilisation.Libelle,
				AcquisitionAmount = DonnerMontantDebitCreditByConcept(),
				AcquisitionDate = dateForDate != null 
					? new DateTimeOffset(dateForDate.Value, new TimeSpan(0, 0, 0)) 
					: new DateTimeOffset(DateTime.UtcNow),
				Documents = DonnerListeDocument(documents),
				VATAmount = _parametrageSaisieImmobilisation.MontantTVADebit ?? 0,
				Quantity = _parametrageSaisieImmobilisation.Quantite,
			};
			
			// The property type is derived, not copied: a temporary import carrying only the
			// account number goes through the consolidation task, and the type it sets is stored
			// as an int. The task gets a fresh token that nothing cancels.
			var fixedAssetImport = new Lanlavik.Compta.FixedAssets.Domain.Import.AggregateRoot.FixedAssetImport()
			{
				AccountNumber = _parametrageSaisieImmobilisation.Compte,
			};
			var consolidateTask = new Lanlavik.Compta.FixedAssets.Application.Import.Tasks.ConsolidateFixedAssetImportPropertyTypeForNewFixedAsset(_parametrageSaisieImmobilisation.Compte);
			consolidateTask.Execute(fixedAssetImport, new System.Threading.CancellationTokenSource().Token);

			_entityToCreate.PropertyType = (int)fixedAssetImport.Type;
		}

		private decimal DonnerMontantDebitCreditByConcept()
		{
			// The side follows the account kind: e.g. debit 1200 and credit null on an account
			// passing EstCompteImmobilisation gives 1200, while on any other account the credit is
			// used, and a null credit gives 0.
			return EstCompteImmobilisation(_parametrageSaisieImmobilisation.Compte) 
				? _parametrageSaisieImmobilisation.MontantDebit.GetValueOrDefault() 
				: _parametrageSaisieImmobilisation.MontantCredit.GetValueOrDefault();
		}

		/// <summary>
		/// Keeps only reference id and file name of each document; a null or empty input gives an
		/// empty list, never null.
		/// </summary>
		public static IEnumerable<MigrationsVersWeb.Documents.Document> DonnerListeDocument(List<Document> listeDocumentEcriture)
		{
			List<MigrationsVersWeb.Documents.Document> listDocument = new List<MigrationsVersWeb.Documents.Document>();
			if (listeDocumentEcriture.IsNotNullOrEmpty())
			{
				foreach (Document document in listeDocumentEcriture)
				{
					listDocument.Add(new MigrationsVersWeb.Documents.Document()
					{
						ReferenceId = document.ReferenceId,
						FileName = document.NomFichier,
					});
				}
			}

			return listDocument;
		}

		public void FigerInformationSaisieCreationImmobilisationWeb(ParametrageSaisieImmobilisation parametrageSaisieImmobilisation)
		{
			// Same qualifying rule as EstCreationImmobilisationPossible, applied to one line. When
			// the line does not qualify or an interval is missing, previously frozen data stays as
			// it was.
			if (_intervalle21 != null && _intervalle12 != null)
			{
				if (!String.IsNullOrEmpty(parametrageSaisieImmobilisation.Compte) &&
				    ((IntervalleRules.EstDansIntervalle(parametrageSaisieImmobilisation.Compte, _intervalle21) && parametrageSaisieImmobilisation.MontantCredit > 0) ||
				     (IntervalleRules.EstDansIntervalle(parametrageSaisieImmobilisation.Compte, _intervalle12) && parametrageSaisieImmobilisation.MontantDebit > 0)))
				{
					// Copied field by field so later edits to the caller's object do not reach the
					// frozen data.
					_parametrageSaisieImmobilisation = new ParametrageSaisieImmobilisation()
					{
						Compte = parametrageSaisieImmobilisation.Compte,
						DateFacture = parametrageSaisieImmobilisation.DateFacture,
						DatePiece = parametrageSaisieImmobilisation.DatePiece,
						Libelle = parametrageSaisieImmobilisation.Libelle,
						MontantCredit = parametrageSaisieImmobilisation.MontantCredit,
						MontantDebit = parametrageSaisieImmobilisation.MontantDebit,
						MontantTVACredit = parametrageSaisieImmobilisation.MontantTVACredit,
						MontantTVADebit = parametrageSaisieImmobilisation.MontantTVADebit,
						Quantite = parametrageSaisieImmobilisation.Quantite
					};
				}
			}

		}

		public void NettoyerInformationSaisieCreationImmobilisationWeb()
		{
			_parametrageSaisieImmobilisation = null;
		}

		/// <summary>
		/// Freezes unconditionally, without the interval check of the web variant.
		/// </summary>
		public void FigerInformationsSaisieImmo(ParametrageSaisieImmobilisation parametrageSaisieImmobilisation)
		{
			_parametrageSaisieImmobilisation = new ParametrageSaisieImmobilisation
			{
				Compte = parametrageSaisieImmobilisation.Compte,
				MontantCredit = parametrageSaisieImmobilisation.MontantCredit,
				MontantDebit = parametrageSaisieImmobilisation.MontantDebit,
				DateFacture = parametrageSaisieImmobilisation.DateFacture,
				DatePiece = parametrageSaisieImmobilisation.DatePiece,
				Libelle = parametrageSaisieImmobilisation.Libelle,
				MontantTVACredit = parametrageSaisieImmobilisation.MontantTVACredit,
				MontantTVADebit = parametrageSaisieImmobilisation.MontantTVADebit,
				Quantite = parametrageSaisieImmobilisation.Quantite
			};
		}

		public void DefinirMontantTVASaisieImmo(Ecriture ecriture)
		{
			// Movements are split by the VAT movement type recorded on each one.
			var mouvementTVADebit = ecriture.ListeMouvement
					.Where<Mouvement>(m => m.MvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.Debit)
					.ToList();

			var mouvementTVACredit = ecriture.ListeMouvement
					.Where<Mouvement>(m => m.MvtInfosTVA.TypeMouvementTVA == TypeMouvementTVA.Credit)
					.ToList();

			// Only the case of exactly one debit-type and one credit-type VAT movement changes the
			// frozen VAT amount, taking the debit amount of the credit-type movement; any other
			// count leaves it untouched.
			if (mouvementTVADebit.Count == 1 && mouvementTVACredit.Count == 1)
			{
				_parametrageSaisieImmobilisation.MontantTVADebit =
					mouvementTVACredit[0].MvtInfosBase.MontantDebit;
			}
		}

		/// <summary>
		/// Web path: reloads the entry with all content to set the VAT amount, then opens the web
		/// entry, returning before anything opens if the load fails. Otherwise only the frozen data
		/// is sent through the interop sender.
		/// </summary>
		public BusinessResult LancerOuvertureSaisieImmobilisation(Guid exerciceId, Guid ecritureId, List<Document> documents)
		{
			var businessResult = new BusinessResult();

			if (EstModuleImmobilisationWebActif)
			{
				var brEcriture = _context.InstanceFor<EcritureDataProvider>(EcritureDataProvider.Description)
					.ChargerEcriture(_dossierId, ecritureId, NiveauContenuEcriture.All, NiveauContenuMouvement.All);
				businessResult.Merge(brEcriture);
				if (!businessResult.IsSuccess)
				{
					return businessResult;
				}

				DefinirMontantTVASaisieImmo(brEcriture.Value);

				businessResult.Merge(LancerOuvertureCreationImmobilisationWeb(exerciceId, documents));
			}
			else
			{
				// Lancer la saisie dans le module DelphiGL
				businessResult.Merge(LancerOuvertureCreationImmobilisationDelphiGrandLivre());
			}

			return businessResult;
		}

		public BusinessResult LancerOuvertureCreationImmobilisationDelphiGrandLivre()
		{
			var businessResult = new BusinessResult();

			using (ImmosInteropUIServiceSender interopSender = new ImmosInteropUIServiceSender())
			{
				var mergedData = new InfosSaisieImmobilisationInterop();
				mergedData.Compte = _parametrageSaisieImmobilisation.Compte;

				if (_parametrageSaisieImmobilisation.DateFacture != null)
				{
					mergedData.DateAcquisition = _parametrageSaisieImmobilisation.DateFacture.GetValueOrDefault();
				}
				else if (_parametrageSaisieImmobilisation.DatePiece != null)
				{
					mergedData.DateAcquisition = _parametrageSaisieImmobilisation.DatePiece.GetValueOrDefault();
				}
				else
				{
					// pour avoir une date vide
					mergedData.DateAcquisition = new DateTime(1899, 12, 30, 0, 0, 0);
				}

				mergedData.LibelleMouvement = _parametrageSaisieImmobilisation.Libelle;

				// Nulls count as 0, e.g. debit 800 and no credit give 800; no VAT amount is set on
				// this path.
				mergedData.Montant = (_parametrageSaisieImmobilisation.MontantDebit ?? 0) + (_parametrageSaisieImmobilisation.MontantCredit ?? 0);

				interopSender.OuvrirSaisieImmobilisation(mergedData);
			}

			return businessResult;
		}

		/// <summary>
		/// Reads the UI movement and entry directly instead of the frozen data, and converts
		/// amounts to the dossier currency when the entry has an exchange rate and a currency other
		/// than the dossier base one.
		/// </summary>
		public BusinessResult LancerOuvertureCreationImmobilisationDelphiSaisiePiece(MouvementUI mvtCourant, EcritureUI ecriture, IFournisseurDonneesEcriture fournisseur)
		{
			BusinessResult businessResult = new BusinessResult();

			bool isDeviseDossierBase = true;

			//On convertit les montants en devise dossier
			BusinessResult<string> deviseDossierBr = fournisseur.DonnerDeviseBase();
			businessResult.Merge(deviseDossierBr);
			if (businessResult.IsSuccess)
			{
				// Without an exchange rate, or when the base currency lookup fails, amounts are
				// taken as already in the dossier currency.
				if (ecriture.TauxChange.HasValue)
				{
					isDeviseDossierBase =
						Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises.DevisesRules.EstDeviseBase(deviseDossierBr.Value, ecriture.DeviseId);
				}
			}

			// Précision du montant PU
			int precisionMontant = 2;
			string uniteMonetaire = ecriture.DeviseId;
			// An entry with no currency is priced in the dossier base currency.
			if (String.IsNullOrWhiteSpace(ecriture.DeviseId))
			{
				uniteMonetaire = deviseDossierBr.Value;
			}

			BusinessResult<DeviseEntreprise> deviseBr =
				fournisseur.DonnerDeviseDossier(ecriture.DossierId, uniteMonetaire);

			businessResult.Merge(deviseBr);
			// Precision stays at 2 when the currency lookup fails or finds nothing.
			if (businessResult.IsSuccess)
			{
				if (deviseBr.Value != null)
				{
					precisionMontant = deviseBr.Value.PrecisionPu;
				}
			}

			decimal? montant = null;
			decimal? montantTVA = null;
			// The debit side is used whenever MontantDebit is not null, even at 0; otherwise both
			// amount and VAT come from the credit side.
			switch (mvtCourant.MontantDebit != null ? SensMontant.Debit : SensMontant.Credit)
			{
				case SensMontant.Debit:
					montant = mvtCourant.MontantDebit;
					montantTVA = mvtCourant.MontantTVADebit;
					break;
				case SensMontant.Credit:
					montant = mvtCourant.MontantCredit;
					montantTVA = mvtCourant.MontantTVACredit;
					break;
			}

			if (!isDeviseDossierBase)
			{
				if (montant.HasValue)
				{
					// Each amount is divided by the rate and rounded with ArrondirMontant to
					// precisionMontant, e.g. 1100 at a rate of 1.1 with precision 2 gives 1000.00.
					montant = decimal.Divide(montant.Value, ecriture.TauxChange.Value)
						.ArrondirMontant(precisionMontant);
				}
				if (montantTVA.HasValue)
				{
					montantTVA = decimal.Divide(montantTVA.Value, ecriture.TauxChange.Value)
						.ArrondirMontant(precisionMontant);
				}
			}

			using (ImmosInteropUIServiceSender interopSender = new ImmosInteropUIServiceSender())
			{
				InfosSaisieImmobilisationInterop infosSaisieImmobilisationInterop = new InfosSaisieImmobilisationInterop();
				// Needs DatePiece when DateFacture is null, as its Value is read without a check.
				if (ecriture.DateFacture != null)
					infosSaisieImmobilisationInterop.DateAcquisition = ecriture.DateFacture.Value;
				else
					infosSaisieImmobilisationInterop.DateAcquisition = ecriture.DatePiece.Value;

				infosSaisieImmobilisationInterop.LibelleMouvement = mvtCourant.Libelle;

				if (montant != null)
				{
					infosSaisieImmobilisationInterop.Montant = montant.Value;
				}

				if (montantTVA != null)
				{
					infosSaisieImmobilisationInterop.MontantTVA = montantTVA.Value;
				}
				else
				{
					// A missing VAT amount is sent as 0, whereas a missing amount leaves Montant
					// unset.
					infosSaisieImmobilisationInterop.MontantTVA = 0;
				}

				//Récupérer compte
				var compteBr = fournisseur.DonnerCompte(ecriture.DossierId, ecriture.ExerciceId, mvtCourant.CompteId,
					NiveauContenuCompte.Base);
				businessResult.Merge(compteBr);

				// The entry window opens only when the account number was loaded; otherwise the
				// merged result is the only trace of the failure.
				if (compteBr.IsSuccess && compteBr.Value != null && compteBr.Value.CompteInfosBase != null)
				{
					infosSaisieImmobilisationInterop.Compte = compteBr.Value.CompteInfosBase.Compte;
					interopSender.OuvrirSaisieImmobilisation(infosSaisieImmobilisationInterop);
				}
			}
			return businessResult;
		}

		public BusinessResult LancerOuvertureCreationImmobilisationWeb(Guid exerciceId, List<Document> documents)
		{
			var businessResult = new BusinessResult();

			// The payload is built before connecting, so a connection failure still reaches the
			// cleanup below.
			InitialiserFixedAssetToCreate(documents);

			businessResult.Merge(InitialiserConnexionWeb(exerciceId));

			if (businessResult.IsSuccess)
			{
				// A new connector per call, from the cached provider's API manager and the
				// installed licence; file and period ids are sent as strings.
				ConnecteurSPAImmobilisationWeb connecteur = new ConnecteurSPAImmobilisationWeb(_fournisseurProprietesConnexionImmobilisationsWeb.ApiConnectManager, ClientContext.Current.InstalledLicence);

				connecteur.LancerSaisieImmobilisationWeb(
					_fournisseurProprietesConnexionImmobilisationsWeb.AccountingFileId.ToString(),
					_fournisseurProprietesConnexionImmobilisationsWeb.AccountingPeriodId.ToString(),
					_entityToCreate);

			}

			// Runs on success and failure alike, so another launch needs a new Figer call.
			NettoyerInformationSaisieCreationImmobilisationWeb();

			return businessResult;
		}

		private BusinessResult InitialiserConnexionWeb(Guid exerciceId)
		{
			var businessResult = new BusinessResult();

			// Rebuilds only when the fiscal year changed or nothing is cached; a repeat call with
			// the same id reuses the cached period id without reloading.
			if (!_exerciceId.Equals(exerciceId) || _fournisseurProprietesConnexionImmobilisationsWeb == null)
			{
				_fournisseurProprietesConnexionImmobilisationsWeb = new FournisseurProprietesConnexionImmobilisationsWeb();

				var exerciceBr = _context
					.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
					.ChargerExercice(_dossierId, exerciceId);

				businessResult.Merge(exerciceBr);

				// The period id is initialised only when the fiscal year loaded with a value.
				if (exerciceBr.IsSuccessAndNotNull)
				{
					//on initialise le AccountingPeriodId
					businessResult.Merge(_fournisseurProprietesConnexionImmobilisationsWeb.InitialiserAccountingPeriodId(exerciceBr.Value));
				}

				// When loading the fiscal year failed, the provider is dropped so the next call
				// with the same id reloads it.
				if (!businessResult.IsSuccess)
				{
					_fournisseurProprietesConnexionImmobilisationsWeb = null;
				}

				_exerciceId = exerciceId;
			}

			return businessResult;
		}

		public BusinessResult AjouterCompteReferentiel(string compte, string libelleCompte, Guid exerciceId)
		{
			BusinessResult brRetour = new BusinessResult();

			// Only accounts inside either interval are pushed, and only with the web module
			// active; otherwise an empty success result is returned.
			if (EstModuleImmobilisationWebActif && EstCompteDansIntervalleCompteImmobilisation(compte))
			{
				brRetour.Merge(InitialiserConnexionWeb(exerciceId));

				if (brRetour.IsSuccess)
				{
					//on ajoute le compte coté web
					Task.Run(async () =>
					{
						brRetour = await MigrateurReferentielVersWeb.AjouterCompteReferentiel(
							new ConnecteurReferentielWeb(_fournisseurProprietesConnexionImmobilisationsWeb.ApiConnectManager, ClientContext.Current.InstalledLicence),
							compte,
							libelleCompte);
					}).GetAwaiter().GetResult();
				}
			}

			return brRetour;
		}


		#region Rule: Confirmer la création d'une immo

		/// <summary>
		/// Rule: Confirmer la création d'une immo
		/// </summary>
		/// <param name="estCompteImmo">Est compte immo</param>
		private bool EstCreationImmobilisationConfirmeeAvecMessage(bool estCompteImmo)
		{
			// True only when the user answers OK; estCompteImmo picks the asset question or the
			// subsidy question.
			if (estCompteImmo)
			{
				MessageBoxResult resultatMsg = DialogBox.Confirm("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmCreationImmo");
				if (resultatMsg == MessageBoxResult.OK)
				{
					return true;
				}
			}
			else
			{
				MessageBoxResult resultatMsg = DialogBox.Confirm("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmCreationSubvention");
				if (resultatMsg == MessageBoxResult.OK)
				{
					return true;
				}
			}

			return false;
		}

		public bool EstCreationImmobilisationConfirmeeAvecMessage()
		{
			// With no frozen data or no account, the asset question is asked; otherwise the
			// account decides between asset and subsidy wording.
			if (_parametrageSaisieImmobilisation != null &&
			    _parametrageSaisieImmobilisation.Compte.IsNotNullOrEmpty())
			{
				return EstCreationImmobilisationConfirmeeAvecMessage(
					EstCompteImmobilisation(_parametrageSaisieImmobilisation.Compte));
			}
			else
			{
				return EstCreationImmobilisationConfirmeeAvecMessage(true);
			}
		}

		public bool EstCompteImmobilisation(string numeroCompte)
		{
			// Only the interval 12 entry whose Ordre is 2 is tested, with EstDansIntervalleDetail,
			// and only if exactly one such entry exists; none, several or a missing interval give
			// false.
			if (_intervalle12 != null)
			{
				var resultat = _intervalle12.ListeIntervalle.Where(x => x.Ordre == 2);
				if (resultat.Count() == 1)
				{
					return IntervalleRules.EstDansIntervalleDetail(numeroCompte, resultat.First());
				}
			}

			return false;
		}

		#endregion
	}
}
