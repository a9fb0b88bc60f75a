using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;



using Lanlavik.CFGIP.General.Parametres.Tiers;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;


using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Compta.Common;


using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Règles de validation de la composition d'une écriture.
	/// </summary>
	public partial class SaisieEcrituresRulesBase : EcritureRules
	{

		# region "Propriétés"

		/// <summary>
		/// Règles de gestion de la saisie sur les mouvements d'écritures.
		/// </summary>
		public SaisieEcrituresMvtRulesBase SaisieEcrituresMvtRulesBase { get=> MouvementRules as SaisieEcrituresMvtRulesBase; }

		#endregion


		#region "Evénements"

		#region "Confirmations"

		/// <summary>
		/// Evénement déclenché lorsque l'utilisateur utilise un taux de TVA différent de celui renseigné dans le code TVA.
		/// </summary>
		public event EventHandler<ConfirmationEventArgs> ConfirmationTauxTvaOkEvent;

		/// <summary>
		/// Evénement déclenché lorsque l'utilisateur ressaisit un libellé dans la colonne "Code TVA" alors qu'un code TVA a été sélectionné antérieurement dans la ligne de mouvement.
		/// </summary>
		public event EventHandler<ConfirmationEventArgs> ConfirmationCodeTVACoherentEvent;

		/// <summary>
		/// Evénement déclenchée à chaque fois que le compte de contrepartie est déjà renseigné dans une écriture.
		/// </summary>
		public event EventHandler<ConfirmationEventArgs> ConfirmationRemplacerCptContrepartie;

		/// <summary>
		/// Evénement déclenché à chaque fois que l'utilisateur duplique une pièce afin de choisir la date de la nouvelle pièce.
		/// </summary>
		public event EventHandler<ChoixDatePieceDuplicationEventArgs> ChoixDatePieceEvent;

		/// <summary>
		/// Evénement déclenché lorsque l'utilisateur saisie une écriture de base sur le compte centralisateur du grand-livre.
		/// </summary>
		public event EventHandler<ConfirmationEventArgs> ConfirmationUtilisationCompteGCEvent;

		#endregion


		#region "Etats en cours"

		/// <summary>
		/// Evénement déclenché lorsque l'utilisateur veut arrêter le traitement en cours.
		/// </summary>
		public event EventHandler<EtatEnCoursEventArgs> EtatEnCoursEvent;

		#endregion


		#region "Taux de change"

		/// <summary>
		/// Evénement déclenché lorsque l'utilisateur saisie des montants dévise alors que le dernier taux de change n'est pas à jour.
		/// </summary>
		public event EventHandler<ConfirmationEventArgs> ConfirmationMajTauxChangeEvent;

		#endregion


		#region "Comptes"

		/// <summary>
		/// Evenement déclenché lorsque l'utilisateur utilise le raccourci [F3] sur le numéro de compte ou le libellé de compte afin de créer un compte avec les informations courantes du compte.
		/// </summary>
		public event EventHandler<CreationManuelCompteEventArgs> DemandeCreationManuelCompte;

		public event EventHandler BeepEvent;

		#endregion

		#endregion


		#region "Méthodes publiques"

		#region "Ecriture"

		/// <summary>
		/// Runs the base initialisation first; the movement list, origin, entry mask and free-label
		/// flag are set only when it succeeds, so a failed base result comes back with none of them
		/// touched.
		/// </summary>
		public override BusinessResult InitialiserEcriture(IRepresentationEcriture representationEcriture, Guid dossierId, Guid exerciceId, IFournisseurDonneesEcriture fournisseurDonnees, string codeColla, MasqueSaisieEcriture? masqueSaisie)
		{
			BusinessResult result = base.InitialiserEcriture(representationEcriture, dossierId, exerciceId, fournisseurDonnees, codeColla, masqueSaisie);

			if (result.IsSuccess)
			{
				representationEcriture.CreerListeMouvement();

				// Merged rather than returned, so a failure here is reported but does not undo the
				// movement list created just above.
				result.Merge(InitialiserProvenanceEcriture(representationEcriture, fournisseurDonnees));

				representationEcriture.DonnerEcritureInfosComplementaire().MasqueSaisieEcriture = masqueSaisie;
				// A new entry always starts with free-label entry switched off.
				representationEcriture.DonnerEcritureInfosSaisie().EstSaisieLibLibre = false;
			}

			return result;
		}


		/// <summary>
		/// Virtual hook that marks the entry as keyed in by hand. Subclasses that create entries
		/// from another origin can override it and return their own result.
		/// </summary>
		protected virtual BusinessResult InitialiserProvenanceEcriture(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonnees)
		{
			representationEcriture.DonnerEcritureInfosBase().ProvenanceEcriture = ProvenanceEcriture.Saisie;

			return new BusinessResult();
		}

		/// <summary>
		/// Met à jour les informations de base de l'écriture lors de sa création.
		/// </summary>
		/// <param name="representationEcriture">L'écriture en cours de traitement.</param>
		/// <param name="listeEcrituresChargeesId">La liste des écritures déjà chargées qui ne doivent pas être utilisées par le numéroteur automatique.</param>
		/// <param name="fournisseurDonnees">Le fournisseur de données utilisé pour les accès.</param>
		/// <returns>Un résultat de validation.</returns>
		public virtual BusinessResult InitialiserEcriture(IRepresentationEcriture representationEcriture, IRepresentationEcriture representationEcriturePrecedente, IFournisseurDonneesSaisieEcriture fournisseurDonnees,
			List<Guid> listeEcrituresChargeesId, Guid? journalId, bool dtPieceDejaInitialisee, ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto contexteLibelleAuto)
		{
			BusinessResult result = new BusinessResult();
			IEcritureInfosBase infosBase = representationEcriture.DonnerEcritureInfosBase();

			// Direct cast, so a provider returning any other result type throws
			// InvalidCastException here instead of yielding null.
			BusinessResult<ParamSaisieEcritures> resultParam = (BusinessResult<ParamSaisieEcritures>)fournisseurDonnees.DonnerParamEcriture();
			result.Merge(resultParam);

			// Journal selection only happens when parameters were read and there is a previous
			// entry. With no previous entry, the journal stays as it was and only the counterpart
			// account step below runs.
			if (resultParam.IsSuccess && resultParam.Value != null && representationEcriturePrecedente != null)
			{
				IEcritureInfosBase infosBasePrec = representationEcriturePrecedente.DonnerEcritureInfosBase();
				if (infosBasePrec != null && !infosBasePrec.JournalId.IsNullOrEmpty())
				{
					//Affectation du journal
					if ((ModeAffichageJournal)resultParam.Value.ModeAffichageJournal == ModeAffichageJournal.Global)
					{
						infosBase.JournalId = infosBasePrec.JournalId;
					}
					else
					{
						//Lors d'une duplication, pour le passage en modification sur un autre journal. 
						if (!journalId.IsNullOrEmpty())
						{
							infosBase.JournalId = journalId.Value;
						}
					}

					//Contrôle du journal
					BusinessResult journalResult = ControlerJournal(representationEcriture, representationEcriture.DonnerEcriture().DossierId,
						infosBase.ExerciceId, infosBase.JournalId, fournisseurDonnees, infosBase.ProvenanceEcriture);
					result.Merge(journalResult);

					if (journalResult.IsSuccess)
					{
						// Tells the next step whether the piece date copied from the previous
						// entry must be cleared. Entries already loaded, listed in
						// listeEcrituresChargeesId, take part in that decision.
						bool eraseDatePieceDuplication = VerifierSessionJournalEcriture(representationEcriture, representationEcriturePrecedente, listeEcrituresChargeesId);
						BusinessResult reInitDateResult = MajChangementJournalIdCreation(representationEcriture, representationEcriturePrecedente, fournisseurDonnees,
							eraseDatePieceDuplication, dtPieceDejaInitialisee, contexteLibelleAuto);
						result.Merge(reInitDateResult);
					}
					else
					{
						// A journal that fails its checks is cleared to Guid.Empty, so the entry
						// never keeps a rejected journal. The errors stay in the result.
						infosBase.JournalId = Guid.Empty;
					}
				}
				else if ((ModeAffichageJournal)resultParam.Value.ModeAffichageJournal == ModeAffichageJournal.Individuel
					&& !journalId.IsNullOrEmpty())
				{
					BusinessResult journalResult = ControlerJournal(representationEcriture, representationEcriture.DonnerEcriture().DossierId,
						infosBase.ExerciceId, journalId.Value, fournisseurDonnees, infosBase.ProvenanceEcriture);
					result.Merge(journalResult);

					if (journalResult.IsSuccess)
					{
						// The journal is assigned only after it passes the checks, unlike the
						// branch above, which assigns first and clears on failure.
						infosBase.JournalId = journalId.Value;
						if (!infosBase.JournalId.IsNullOrEmpty())
						{
							BusinessResult reInitDateResult = MajChangementJournalIdCreation(representationEcriture, representationEcriturePrecedente, fournisseurDonnees,
								false, dtPieceDejaInitialisee, contexteLibelleAuto);
							result.Merge(reInitDateResult);
						}
					}
					else
					{
						infosBase.JournalId = Guid.Empty;
					}
				}
			}

			// Runs whenever the entry already has a counterpart account, including when the
			// journal block above was skipped.
			if (!infosBase.CompteContrepartieId.IsNullOrEmpty())
			{
				BusinessResult resultCptContrepartie = MajChangementCptContrepartieId(representationEcriture, fournisseurDonnees, true, contexteLibelleAuto);
				result.Merge(resultCptContrepartie);
				// Tests the whole accumulated result, so this also runs when the only violations
				// came from the journal or parameter steps.
				if (result.HasViolations())
				{
					TraiterMessageDevise(result.Violations);
				}

			}


			return result;
		}


		/// <summary>
		/// Keeps the first "exchange rate out of date" violation and removes every later one with
		/// the same text. Several movements can each raise it, and the user should see it once.
		/// Example: three such messages among five violations leaves three violations, one of them
		/// the rate message.
		/// </summary>
		private static void TraiterMessageDevise(RuleViolationCollection listeViolation)
		{
			// Matches are gathered in a separate collection and removed after the loop, because
			// removing from a collection while enumerating it would throw.
			RuleViolationCollection viorationASupp = new RuleViolationCollection();

			// Messages are compared by their resolved resource text, so the match depends on the
			// current resource language being the same one used when the violations were created.
			string cleRes = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Devises.Devises.TauxPasAJour");

			// short is enough here; the count only has to get past 1.
			short occurCleRes = 0;
			foreach (var message in listeViolation)
			{
				if (string.Equals(message.Message, cleRes))
				{
					occurCleRes++;
					if (occurCleRes > 1)
					{
						viorationASupp.Add(message);
					}
				}
			}


			if (!viorationASupp.IsNullOrEmpty())
			{
				listeViolation.RemoveRange(viorationASupp);
			}
		}

		#endregion


		#region "Mouvement"

		/// <summary>
		/// Intitialiser le mouvement de contrepartie généré, qu'il soit individuel ou à régénérer.
		/// </summary>
		/// <param name="representationMvt">Mouvement en cours.</param>
		/// <param name="representationEcriture">Représenation de l'écriture parente</param>
		/// <param name="fournisseurDonnees">Fournisseur de données associé.</param>
		/// <param name="tailleNoCompte">Taille du numéro de compte.</param>
		/// <param name="estEcritureEnModification">Doit être à true si l'écriture que le mouvement appartient est en cours de modification.</param>
		/// <param name="initialiserMouvementDeBase">Doit être à true si une générationde la contrepartie est souhaitée sur un mouvement qui vient d'être crée : 
		/// en effet, certains champs ne doivent pas être régénérés dans le cadre de la saisie multiples pour des séries d'écritures...</param>
		/// <param name="controleIntervalleCpt">Doit être à true pour controler la capacité du mouvement à être associé à un nouveau compte.</param>
		/// <param name="contexteLibelleAuto">Le contexte d'utilisation du libellé auto.</param>
		/// <param name="typeComptabilite">Le type de comptabilité du dossier.</param>
		/// <returns>Le businessResult associé lors de l'appel de la méthode.</returns>
		public virtual BusinessResult InitialiserMouvement(IRepresentationMouvement representationMvt, IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonnees,
			short tailleNoCompte, bool estEcritureEnModification, bool initialiserMouvementDeBase, bool controleIntervalleCpt,
			ParametresGeneraux.LibellesAutomatiques.Enumerations.ContexteLibelleAuto contexteLibelleAuto, ModeTenueComptabilite? typeComptabilite)
		{
			// as-cast: a provider that does not implement the entry-input interface becomes null
			// and is passed on as is.
			IFournisseurDonneesSaisieEcriture fournisseursaisie = fournisseurDonnees as IFournisseurDonneesSaisieEcriture;

			BusinessResult result = new BusinessResult();

			// Initisalisation des informations de base pour le mouvement.
			result.Merge(InitialiserMouvement(representationMvt, representationEcriture, fournisseursaisie, estEcritureEnModification));

			//Si c'est une initialisation de base, ne pas poursuivre!
			if (initialiserMouvementDeBase)
			{
				return result;
			}

			IMvtInfosBase mvtInfosBase = representationMvt.DonnerMvtInfosBase();
			// Stays Guid.Empty in this method; it is passed as the exercise account to both
			// account-change calls below.
			Guid cptExoId = Guid.Empty;

			// Récupération des informations sur le mouvement associées au libellé cpt sélectionné.
			BusinessResult libelleCptresult = InitialiserMvtLieLibelle(representationMvt, representationEcriture, fournisseursaisie, tailleNoCompte, estEcritureEnModification, contexteLibelleAuto, typeComptabilite);
			result.Merge(libelleCptresult);

			// si le libellé est valide --> paramétrage du  mouvement avec le libellé cpt
			if (libelleCptresult.IsSuccess && !mvtInfosBase.CompteId.IsNullOrEmpty())
			{
				result.Merge(SaisieEcrituresMvtRulesBase.MajChangementCompteId(representationMvt, fournisseursaisie,
					!string.IsNullOrWhiteSpace(representationMvt.DonnerMvtInfosSaisie().Libelle)));
				result.Merge(MajChangementCompteMvtId(cptExoId, representationEcriture, representationMvt, fournisseursaisie,
					!string.IsNullOrWhiteSpace(representationMvt.DonnerMvtInfosSaisie().Libelle)));
			}

			//Si aucun compte n'est associé au mouvement,
			//on cherche le compte contrepartie parmis les comptes associés au compte de la ligne précédente.
			if (mvtInfosBase.CompteId.IsNullOrEmpty())
			{
				BusinessResult<Guid?> resultCptAsso = DonnerCompteAssocieId(representationMvt, representationEcriture, fournisseursaisie, tailleNoCompte, controleIntervalleCpt);
				result.Merge(resultCptAsso);
				if (resultCptAsso.IsSuccess && !resultCptAsso.Value.IsNullOrEmpty())
				{
					mvtInfosBase.CompteId = resultCptAsso.Value.Value;

					//Si compte associé trouvé, initialisation des informations de base sur ce nouveau compte.
					if (!mvtInfosBase.CompteId.IsNullOrEmpty())
					{
						// false: a linked account found this way is treated as if the movement had
						// no label of its own.
						result.Merge(SaisieEcrituresMvtRulesBase.MajChangementCompteId(representationMvt, fournisseursaisie, false));
						result.Merge(MajChangementCompteMvtId(cptExoId, representationEcriture, representationMvt, fournisseursaisie, false));
					}
				}
			}

			return result;
		}



		/// <summary>
		/// Initialiser le mouvement, spécifique au mode saisie mensuelle.
		/// </summary>
		/// <param name="representationMvt">Mouvement.</param>
		/// <param name="representationEcriture">Ecriture.</param>
		/// <param name="fournisseurDonnees">Le fournisseur.</param>
		public BusinessResult InitialiserMouvementSaisieMensuelle(IRepresentationMouvement representationMvt, IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonnees,
			IRepresentationEcriture representationEcriturePrecedente, bool sessionIdentique)
		{
			BusinessResult result = new BusinessResult();
			IFournisseurDonneesSaisieEcriture fournisseursaisie = fournisseurDonnees as IFournisseurDonneesSaisieEcriture;


			IMvtInfosBase mvtInfosBase = representationMvt.DonnerMvtInfosBase();


			BusinessResult<string> numPieceMvt = InitialiserNumeroPieceMvt(representationEcriture, representationMvt, representationEcriturePrecedente,
				fournisseursaisie, sessionIdentique);
			// The piece number is assigned even when the result failed, in which case it is
			// whatever Value the failed result carries.
			mvtInfosBase.NoPiece = numPieceMvt.Value;
			result.Merge(numPieceMvt);


			return result;
		}


		/// <summary>
		/// Savoir si le mouvement en cours d'élaboration est le premier de l'écriture parente.
		/// </summary>
		private static bool EstPremierEtSeulMouvementEcriture(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement)
		{
			int nombreMvt = representationEcriture.DonnerNombreMouvement();

			if (nombreMvt == 0)
			{
				return true;
			}
			else if (nombreMvt > 1)
			{
				return false;
			}
			else if (nombreMvt == 1 && representationMouvement != null && representationMouvement.DonnerMouvement() != null)
			{
				foreach (IRepresentationMouvement representationMvt in representationEcriture.DonnerListeMouvement())
				{
					if (GuidHelper.IsEqual(representationMvt.DonnerMouvement().Id, representationMouvement.DonnerMouvement().Id))
					{
						return true;
					}
				}
			}
			return false;
		}


		/// <summary>
		/// Fonction permettant d'initialiser le numéro de pièce du mouvement
		/// </summary>
		/// <param name="representationEcriture">L'écriture en cours de traitement.</param>
		public virtual BusinessResult<string> InitialiserNumeroPieceMvt(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement,
			IRepresentationEcriture representationEcriturePrecedente, IFournisseurDonneesSaisieEcriture fournisseur, bool sessionIdentique)
		{
			BusinessResult<string> result = new BusinessResult<string>();

			// Only the sole first movement draws a number from automatic numbering. Every later
			// movement copies the previous movement's piece number, so all lines of an entry share
			// one piece.
			if (EstPremierEtSeulMouvementEcriture(representationEcriture, representationMouvement))
			{
				// si c'est le premier mvt de l'écriture et s'il y en a qu'un, on va chercher le n° de pièce
				// géré par la numérotation automatique
				result = InitialiserNoPiece(representationEcriture, representationEcriturePrecedente, fournisseur, sessionIdentique);
			}
			else
			{
				IRepresentationMouvement mouvementPrecedent = representationEcriture.DonnerMouvementPrecedent(representationMouvement);
				// With no previous movement, the result has no Value and the movement's piece
				// number is left empty.
				if (mouvementPrecedent != null)
				{
					IMvtInfosBase mvtInfoBase = mouvementPrecedent.DonnerMvtInfosBase();
					result.Value = mvtInfoBase.NoPiece;
				}
			}
			return result;
		}


		#endregion


		#region "Pièce"

		/// <summary>
		/// Procéde au controle du numéro de piece
		/// </summary>
		/// <param name="representationEcriture">L'écriture en cours de traitement.</param>
		/// <param name="noPiece">noPiece à controller</param>
		/// <param name="fournisseurDonnees">fournisseur de donnees</param>
		/// <returns>L'erreur défini par le noPiece est incorrecte</returns>
		public virtual BusinessResult ControlerNoPiece(IRepresentationEcriture representationEcriture, string noPiece, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
		{
			BusinessResult result = new BusinessResult();
			IEcritureInfosBase InfosBase = representationEcriture.DonnerEcritureInfosBase();

			// Empty or whitespace-only numbers skip every check and return success. Uniqueness is
			// checked only when the parameters ask for it.
			if (!string.IsNullOrEmpty(noPiece) && !string.IsNullOrEmpty(noPiece.Trim()))
			{
				BusinessResult<ParamSaisieEcritures> resultat = fournisseurDonnees.DonnerParamEcriture();
				result.Merge(resultat);

				if (result.IsSuccess && resultat.Value != null && resultat.Value.ControlerUniciteNoPiece)
				{
					IEcriture ecriture = representationEcriture.DonnerEcriture();

					// null journal means the number must be unique across the whole exercise. With
					// numbering per journal, it only has to be unique within the entry's journal.
					Guid? journalId = null;
					if (resultat.Value.TypeIncrementAutoNoPiece == TypeIncrementAutoNoPiece.Journal)
					{
						journalId = InfosBase.JournalId;
					}
					BusinessResult<bool> verificationNoPiece = fournisseurDonnees.ControlerUniciteNoPiece(ecriture.DossierId,
						InfosBase.ExerciceId, journalId, ecriture.Id, noPiece);
					result.Merge(verificationNoPiece);

					// Tested against the accumulated result, so an earlier parameter error hides
					// the duplicate-number error.
					if (result.IsSuccess && !verificationNoPiece.Value)
					{
						result.AddError(BusinessErrorKindsCompta.Ecriture.NoPieceExistant, "ComptaGenerale.Ecritures.EcrituresErrors.NoPieceExistant");
					}
				}
			}

			return result;
		}


		/// <summary>
		/// Procéde au controle du numéro de piece lors de la modification
		/// </summary>
		/// <param name="representationEcriture">L'écriture en cours de traitement.</param>
		/// <param name="noPiece">noPiece à controller</param>
		/// <param name="fournisseurDonnees">fournisseur de donnees</param>
		/// <returns>L'erreur défini par le noPiece est incorrecte</returns>
		public virtual BusinessResult ControlerModifNoPiece(IRepresentationEcriture representationEcriture, string noPiece, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
		{
			// The uniqueness check always runs. The lock and visa checks are chained, each one
			// only if the previous passed, and their violations are attached to the NoPiece field.
			BusinessResult globalResult = ControlerNoPiece(representationEcriture, noPiece, fournisseurDonnees);

			// Controle avec les tablettes verrou
			BusinessResult resultVerrou = ControlerModificationEcriBasique(representationEcriture, fournisseurDonnees);
			if (resultVerrou.IsSuccess)
			{
				resultVerrou.Merge(ControlerModifEcriMvtVerrou(representationEcriture));
				if (resultVerrou.IsSuccess)
				{
					// Controles annexes
					BusinessResult resultCtrlAnnexe = ControlerModifEcriAvanceJnlAN(representationEcriture, ContexteControle.Modification,
						ModuleAppelant.DetailMouvementEcriture);
					resultVerrou.Merge(resultCtrlAnnexe);

					if (resultVerrou.IsSuccess)
					{
						BusinessResult resultCtrlAvanceVisa = ControlerModifEcriAvanceVisa(representationEcriture, fournisseurDonnees, ContexteControle.Modification);
						resultVerrou.Merge(resultCtrlAvanceVisa);
					}
				}
			}
			BusinessResultHelperCompta.MergeViolations(globalResult, resultVerrou, representationEcriture, "NoPiece");

			return globalResult;
		}


		#endregion


		#region "Date facture"

		/// <summary>
		/// Effectue les contrôles de modification de la date de facture.
		/// </summary>
		/// <param name="representationEcriture">L'écriture en cours de traitement.</param>
		/// <param name="fournisseurDonnees">Le fournisseur de données utilisé pour les accès.</param>
		/// <returns>Le résultat de validation du contrôle des tablettes verrous de l'écriture.</returns>
		public virtual BusinessResult ControlerModifDateFacture(IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
		{
			BusinessResult result = new BusinessResult();
			IEcritureInfosBase infosBase = representationEcriture.DonnerEcritureInfosBase();

			// Contrôle de la provenance.
			BusinessResult resultControleEcriGc = ControlerModificationEcriGC(infosBase.ProvenanceEcriture, fournisseurDonnees);
			result.Merge(resultControleEcriGc);
			if (result.IsSuccess)
			{
				// Controle avec les tablettes verrou
				BusinessResult resultVerrou = ControlerModificationEcriBasique(representationEcriture, fournisseurDonnees);
				result.Merge(resultVerrou);

				if (result.IsSuccess)
				{
					// Controles annexes
					BusinessResult resultCtrlAnnexe = ControlerModifEcriAvanceJnlAN(representationEcriture, ContexteControle.Modification,
						ModuleAppelant.DetailMouvementEcriture);
					result.Merge(resultCtrlAnnexe);

					if (result.IsSuccess)
					{
						BusinessResult resultCtrlAvanceVisa = ControlerModifEcriAvanceVisa(representationEcriture, fournisseurDonnees, ContexteControle.Modification);
						result.Merge(resultCtrlAvanceVisa);

						if (result.IsSuccess)
						{
							foreach (IRepresentationMouvement representationMvt in representationEcriture.DonnerListeMouvement())
							{
								// Only movement-lock violations of kind DonneeIncorrecte block the
								// change. The first such movement stops the scan, so at most one
								// movement's errors are reported.
								BusinessResult resultVerrouMvt = ControlerModificationMvtVerrou(representationMvt, ContexteControle.Modification);
								if (resultVerrouMvt.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
								{
									result.Merge(resultVerrouMvt);
									break;
								}
							}
						}
					}
				}
			}

			return result;
		}


		#endregion


		#region "Mouvement"

		/// <summary>
		/// Effectue les contrôles de la suppression d'un mouvement sur une écriture existante.
		/// </summary>
		/// <param name="representationmouvement">Le mouvement en cours de traitement lors de la suppression.</param>
		/// <param name="representationEcriture">L'écriture en cours de traitement.</param>
		/// <param name="appelant">L'appelant le plus bas dans la call stack.</param>
		/// <param name="fournisseurDonnees">Le fournisseur de données utilisé pour les accès.</param>
		/// <returns>Le résultat de validation de la suppression d'un mouvement sur une écriture existante.</returns>
		public virtual BusinessResult ControlerSuppressionMouvementEcritureExistante(IRepresentationMouvement representationmouvement,
			IRepresentationEcriture representationEcriture, ModuleAppelant appelant, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
		{
			// Delete context: the basic, advanced and movement checks run in that order, each only
			// while the result is still successful.
			BusinessResult result = ControlerModificationEcriBasique(representationEcriture, fournisseurDonnees, ContexteControle.SuppressionMouvement);

			if (result.IsSuccess)
			{
				result.Merge(ControlerModificationEcriAvance(representationEcriture, fournisseurDonnees, ContexteControle.SuppressionMouvement));
			}

			if (result.IsSuccess)
			{
				result.Merge(ControlerModificationMvt(representationmouvement,
						representationEcriture, fournisseurDonnees, appelant, ContexteControle.SuppressionMouvement));
			}

			return result;
		}
		#endregion


		#region "Compte"

		/// <summary>
		/// Effectue les contrôles de modification d'un compte.
		/// </summary>
		/// <param name="representationmouvement">Le mouvement en cours de traitement.</param>
		/// <param name="representationEcriture">L'écriture en cours de traitement.</param>
		/// <param name="cptExoId">Le compte associé.</param>
		/// <param name="fournisseurDonnees">Le fournisseur de données utilisé pour les accès.</param>
		/// <returns>Le résultat de validation de la modification du compte.</returns>
		public virtual BusinessResult ControlerModifCompte(IRepresentationMouvement representationmouvement, IRepresentationEcriture representationEcriture, Guid cptExoId, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
		{
			BusinessResult result = new BusinessResult();
			IEcritureInfosBase infosBase = representationEcriture.DonnerEcritureInfosBase();

			/// contrôle de la provenance	
			BusinessResult resultControleEcriGc = ControlerModificationEcriGC(infosBase.ProvenanceEcriture, fournisseurDonnees);
			result.Merge(resultControleEcriGc);

			if (result.IsSuccess)
			{
				if (representationEcriture.DonnerListeMouvement() != null)
				{
					// Passes the current number of movements along with the account, so the
					// movement rules can decide on the account in light of how many lines the
					// entry has.
					BusinessResult resultControleCompteMvt = MouvementRules.ControlerComptePresent(cptExoId, representationEcriture.DonnerListeMouvement().Count());
					result.Merge(resultControleCompteMvt);
				}

				if (result.IsSuccess)
				{
					BusinessResult resultVerrou = ControlerModificationEcriBasique(representationEcriture, fournisseurDonnees);
					// Lock, advanced and movement violations are attached to the CompteId field.
					// Of the movement checks, only DonneeIncorrecte violations are kept.
					BusinessResultHelperCompta.MergeViolations(result, resultVerrou, representationEcriture, "CompteId");

					if (result.IsSuccess)
					{
						BusinessResult resultControlAvancee = ControlerModificationEcriAvance(representationEcriture, fournisseurDonnees);
						BusinessResultHelperCompta.MergeViolations(result, resultControlAvancee, representationEcriture, "CompteId");
					}

					// Controles effectués en fonction des règles du mouvement
					if (result.IsSuccess)
					{
						BusinessResult resultControlMvt = ControlerModificationMvt(representationmouvement,
							representationEcriture, fournisseurDonnees, ModuleAppelant.DetailMouvementEcriture);
						if (resultControlMvt.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
						{
							BusinessResultHelperCompta.MergeViolations(result, resultControlMvt, representationEcriture, "CompteId");
						}
					}
				}

				if (result.IsSuccess)
				{
					// Checked last and only on success: an account cannot change while any
					// installment is tied to a supplier payment. A null or empty installment list
					// passes.
					result.Merge(ControlerCompteEcheanceModifiable(representationmouvement));
				}
			}

			return result;
		}
		private static BusinessResult ControlerCompteEcheanceModifiable(IRepresentationMouvement representationMvt)
		{
			BusinessResult result = new BusinessResult();

			var listeEcheances = representationMvt.DonnerListeEcheance();
			if (!listeEcheances.IsNullOrEmpty())
			{
				if (listeEcheances.Any(ech => EcheanceRules.EstEcheanceLieeRgltFournisseur(ech.NumeroReglement)))
				{
					result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.ModifEchMvtRgltFournisseurSaisie");
				}
			}

			return result;
		}

		#endregion


		#region "Montant"

		/// <summary>
		/// Effectue les contrôles de la modification du montant d'un mouvement.
		/// </summary>
		/// <param name="representationmouvement">Le mouvement en cours de traitement.</param>
		/// <param name="representationEcriture">L'écriture en cours de traitement.</param>
		/// <param name="fournisseurDonnees">Le fournisseur de données utilisé pour les accès.</param>
		/// <returns>Le résultat de validation de la modification du montant du mouvement.</returns>
		public virtual BusinessResult ControlerModifMontantMvt(IRepresentationMouvement representationmouvement,
			IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
		{
			BusinessResult result = new BusinessResult();
			IEcritureInfosBase infosBase = representationEcriture.DonnerEcritureInfosBase();

			/// contrôle de la provenance	
			BusinessResult resultControleEcriGc = ControlerModificationEcriGC(infosBase.ProvenanceEcriture, fournisseurDonnees);
			result.Merge(resultControleEcriGc);

			if (result.IsSuccess)
			{
				BusinessResult resultVerrou = ControlerModificationEcriBasique(representationEcriture, fournisseurDonnees);
				// Same chain as the account check, but violations are attached to MouvementId.
				BusinessResultHelperCompta.MergeViolations(result, resultVerrou, representationEcriture, "MouvementId");

				if (result.IsSuccess)
				{
					BusinessResult resultControlAvancee = ControlerModificationEcriAvance(representationEcriture, fournisseurDonnees);
					BusinessResultHelperCompta.MergeViolations(result, resultControlAvancee, representationEcriture, "MouvementId");
				}

				// Controles effectués en fonction des règles du mouvement
				if (result.IsSuccess)
				{

					BusinessResult resultControlMvt = ControlerModificationMvt(representationmouvement,
						representationEcriture, fournisseurDonnees, ModuleAppelant.DetailMouvementEcriture);

					if (resultControlMvt.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
					{
						BusinessResultHelperCompta.MergeViolations(result, resultControlMvt, representationEcriture, "MouvementId");
					}
				}
			}

			return result;
		}

		#endregion


		#region "Journal"

		/// <summary>
		/// Effectue les contrôles de journal.
		/// </summary>
		/// <param name="journalId">Le journal que l'on souhaite affecter</param>
		/// <param name="dossierId">Le dossier en cours se saisie</param>
		/// <param name="exerciceId">l'exercice en cours de saisie</param>
		/// <param name="fournisseurDonnees">Le fournisseur de données utilisé pour les accès.</param>
		/// <param name="estIndiv">Le mode du journal en création ou modification.</param>
		/// <returns>Le résultat de validation du journal.</returns>
		public virtual BusinessResult ControlerJournal(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseurDonnees, bool estIndiv)
		{
			BusinessResult result = new BusinessResult();

			/// contrôle de la présence du journal dans le dossier.
			BusinessResult resultControlerJournalPresent = ControlerJournalPresent(journalId);
			result.Merge(resultControlerJournalPresent);

			return result;
		}



		/// <summary>
		/// validation de sélection des journaux en mode individuel.
		/// </summary>
		/// <param name="dossierId">Dossier en cours de saisie</param>
		/// <param name="exerciceId">exercice en cours de saisie</param>
		/// <param name="journalId">journal à contrôler</param>
		/// <param name="fournisseurDonnees">Le fournisseur de données utilisé pour les accès.</param>
		/// <param name="estIndiv">En mode journal individuel ou pas.</param>
		public virtual BusinessResult ControlerJournalClientIndiv(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseurDonnees, bool estIndiv)
		{
			BusinessResult result = new BusinessResult();

			// Outside individual mode, nothing is checked and an empty success is returned. In
			// individual mode, any failure reading the journal becomes the result.
			if (estIndiv)
			{
				BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> resultControlJournal;
				resultControlJournal = fournisseurDonnees.DonnerJournal(dossierId, exerciceId, journalId);
				result.Merge(resultControlJournal);
			}

			return result;
		}


		/// <summary>
		/// Effectue les contrôles du journal.
		/// </summary>
		/// <param name="representationEcriture">L'écriture en cours de traitement.</param>
		/// <param name="journalId">identifiant du journal à contrôler</param>
		/// <param name="fournisseur">Le fournisseur de saisie écriture</param>
		/// <param name="provenance">provenance de l'écriture</param>
		/// <returns>Un résultat de validation.</returns>
		public BusinessResult ControlerJournal(IRepresentationEcriture representationEcriture, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur, ProvenanceEcriture provenance)
		{
			// The other checks run only for an existing journal. After that they all run
			// independently, so several journal errors can be reported at once.
			BusinessResult result = base.ControlerJournalPresent(journalId);
			if (result.IsSuccess)
			{
				/// contrôle du journal mensuel.
				BusinessResult resultControleJournalMensuelle = ControlerJournalMensuel(dossierId, exerciceId, journalId, fournisseur);
				result.Merge(resultControleJournalMensuelle);

				/// contrôle de la situation du journal.
				BusinessResult resultControlerSituationJournal = ControlerSituationJournal(dossierId, exerciceId, journalId, fournisseur);
				result.Merge(resultControlerSituationJournal);

				/// contrôle du type de gestion électronique.
				BusinessResult controlerClasseJournalResult = ControlerClasseJournal(representationEcriture, dossierId, exerciceId, journalId, fournisseur);
				result.Merge(controlerClasseJournalResult);

				/// contrôle de la conformité du type du journal avec les types autorisés.
				BusinessResult<List<TypeJournal>> resultTypesJournauxAutorises = DonnerListeJournauxAutorises(fournisseur);
				result.Merge(resultTypesJournauxAutorises);

				// Without a list of allowed types, or with an empty one, any journal type is
				// accepted.
				if (resultTypesJournauxAutorises.IsSuccess && resultTypesJournauxAutorises.Value != null && resultTypesJournauxAutorises.Value.Count > 0)
				{
					BusinessResult<Journal> resultJournald = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
					result.Merge(resultJournald);

					bool conformiteOk = false;
					StringBuilder typesJournaux = new StringBuilder();

					if (resultJournald.IsSuccess && resultJournald.Value != null)
					{
						foreach (TypeJournal typeJournalAutorise in resultTypesJournauxAutorises.Value)
						{
							// The type names are appended until a match is found. The error below
							// only uses the text when there is no match, and then it lists every
							// allowed type, for example " Achats ou Ventes".
							if (!typesJournaux.IsEmpty())
							{
								typesJournaux.Append(" ou");
							}
							typesJournaux.Append(" " + EnumHelper.GetResourceString(typeJournalAutorise));

							if (resultJournald.Value.TypeJournal == typeJournalAutorise)
							{
								conformiteOk = true;
								break;
							}
						}
					}

					// A journal that cannot be read also fails conformity, with an empty type list
					// in the message.
					if (!conformiteOk)
					{
						result.AddError(BusinessErrorKindsCompta.Journaux.TypeJournauxAutorises,
							"ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.Lookups.ErreurConformiteTypeJournalAvecFiltre",
							typesJournaux.ToString());
					}
				}

				// Contrôle de la provenance
				BusinessResult resultControleProvenance = ControlerJournalProvenanceEcri(provenance);
				result.Merge(resultControleProvenance);
			}
			return result;
		}

		/// <summary>
		/// Effectue les contrôles de la modification de journal
		/// </summary>
		/// <param name="representationEcritureUI">Représentation de l'écriture</param>
		/// <param name="journalId">Identifiant du journal</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>Le résultat de la modification</returns>
		public virtual BusinessResult ControlerModifJournal(IRepresentationEcriture representationEcritureUI, Guid journalId,
			IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult result = new BusinessResult();

			// Controle avec les tablettes verrou
			BusinessResult verrouResult = ControlerModificationEcriBasique(representationEcritureUI, fournisseur);
			BusinessResultHelperCompta.MergeViolations(result, verrouResult, representationEcritureUI, "JournalId");

			if (result.IsSuccess)
			{
				BusinessResult resultControl = ControlerModificationEcriAvance(representationEcritureUI, fournisseur);
				BusinessResultHelperCompta.MergeViolations(result, resultControl, representationEcritureUI, "JournalId");
			}

			if (result.IsSuccess)
			{
				// Movements are checked only after the entry-level checks pass. The first movement
				// with a DonneeIncorrecte violation stops the loop, and its errors are attached to
				// JournalId.
				foreach (IRepresentationMouvement representationMvt in representationEcritureUI.DonnerListeMouvement())
				{
					// Controles effectués en fonction des règles du compte
					BusinessResult mvtResult = ControlerModificationMvt(representationMvt, representationEcritureUI, fournisseur, ModuleAppelant.DetailMouvementEcriture);
					if (mvtResult.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
					{
						BusinessResultHelperCompta.MergeViolations(result, mvtResult, representationEcritureUI, "JournalId");
						break;
					}
				}
			}

			return result;
		}


		#endregion


		#region "Fonctions de contrôle et de recherche pour l'écriture en cours de saisie"

		/// <summary>
		/// Effectue les contrôles sur une écriture en cours de modification
		/// </summary>
		/// <param name="representationEcritureUI">L'écriture en cours de traitement.</param>
		/// <param name="fournisseur">Le fournisseur de données utilisé pour les accès.</param>
		/// <param name="contexte">Le contexte du controle de l'écriture Pour les tests de modification ou de suppression d'un mouvement.</param>
		/// <returns>Le résultat de validation des contrôles de base de l'écriture.</returns>
		private static BusinessResult ControlerModificationEcriBasique(IRepresentationEcriture representationEcritureUI, IFournisseurDonneesSaisieEcriture fournisseur, EcritureRules.ContexteControle contexte = ContexteControle.Modification)
		{
			// Always checks as the movement detail module. The context defaults to modification,
			// and the delete-movement path passes its own.
			return ControlerModificationSuppressionEcriBasique(representationEcritureUI, ModuleAppelant.DetailMouvementEcriture, contexte, fournisseur);
		}

		/// <summary>
		/// Effectue les contrôles sur une écriture en cours de modification
		/// </summary>
		/// <param name="representationEcritureUI">L'écriture en cours de traitement.</param>
		/// <param name="fournisseur">Le fournisseur de données utilisé pour les accès.</param>
		/// <param name="contexte">Le contexte du controle de l'écriture Pour les tests de modification ou de suppression d'un mouvement.</param>
		/// <returns>Le résultat de validation des contrôles avancés de l'écriture.</returns>
		private static BusinessResult ControlerModificationEcriAvance(IRepresentationEcriture representationEcritureUI, IFournisseurDonneesSaisieEcriture fournisseur, EcritureRules.ContexteControle contexte = ContexteControle.Modification)
		{
			// Unlike the public callers, all three checks run here even when an earlier one fails,
			// so every violation is collected together.
			BusinessResult result = new BusinessResult();

			// Contrôle de décompte de TVA
			BusinessResult resultDeclTVA = ControlerModifEcriAvanceDeclTVA(representationEcritureUI, contexte);
			result.Merge(resultDeclTVA);

			// Contrôle des Journaux annexes
			BusinessResult resultCtrlAnnexe = ControlerModifEcriAvanceJnlAN(representationEcritureUI, contexte, ModuleAppelant.DetailMouvementEcriture);
			result.Merge(resultCtrlAnnexe);

			// Contrôle du visa
			BusinessResult resultCtrlAvanceVisa = ControlerModifEcriAvanceVisa(representationEcritureUI, fournisseur, contexte);
			result.Merge(resultCtrlAvanceVisa);

			return result;
		}

		/// <summary>
		/// Effectue les contrôles de décompte TVA sur une écriture en cours de modification
		/// </summary>
		/// <param name="representationEcritureUI">L'écriture en cours de traitement.</param>
		/// <param name="contexte">Le contexte du controle de l'écriture Pour les tests de modification ou de suppression d'un mouvement.</param>
		/// <returns>Le résultat de validation du contrôle de décompte TVA.</returns>
		private static BusinessResult ControlerModifEcriAvanceDeclTVA(IRepresentationEcriture representationEcritureUI, EcritureRules.ContexteControle contexte = ContexteControle.Modification)
		{
			return ControlerModificationSuppressionEcriAvanceDeclTVA(representationEcritureUI, contexte);
		}


		#endregion


		#endregion

	}
}
