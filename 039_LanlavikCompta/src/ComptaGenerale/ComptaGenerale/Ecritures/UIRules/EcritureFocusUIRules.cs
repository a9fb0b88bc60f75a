/*
 * Decides, column by column, whether the cursor of the accounting-entry input grid stops on a
 * focusable column, and works out which column comes next as focus moves. ArreterColonne is the
 * entry point for the stop decision. It reads the entry from the parameter's representation and
 * checks display or update rights through the parameter's rule objects. Some columns then get a
 * finer answer from the Arreter* helpers below, which look up the journal or the counterpart
 * account through a data provider. DonnerColonneSuivante and DonnerColonneFocusEcriSuivante move
 * focus through the enum order of the columns and pick where the cursor returns for the next
 * entry.
 */
using System;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Rights;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
	/// <summary>
	/// Classe qui porte les UIRules spécifiques à l'écriture
	/// </summary>
	public class EcritureFocusUIRules : FocusUIRulesBase<SaisieEcriColonneFocalisableEcriture, EcritureFocusParam>
	{
		/// <summary>
		/// Donne les UIRules de l'enregistrement d'écriture.
		/// <param name="colonne">la colonne consernée</param>
		/// <param name="param">les paramètres de l'enregistrement d'écriture</param>
		/// </summary>
		public override BusinessResult<bool> ArreterColonne(SaisieEcriColonneFocalisableEcriture colonne, EcritureFocusParam param)
		{
			//attributs de la colonne
			int valeurSeuilDevise = 1;
			// The answer starts as "stop" (true), and each case below either turns it off or
			// replaces it with a helper's answer. Any column that no case handles, such as the
			// piece date, therefore always stops.
			BusinessResult<bool> result = new BusinessResult<bool>();
			result.Value = true;

			// The three views of the entry are read once here and shared by all cases; a case that
			// does not need them still triggers the reads.
			IEcriture ecriture = param.RepresentationEcriture.DonnerEcriture();
			IEcritureInfosBase ecritureInfos = param.RepresentationEcriture.DonnerEcritureInfosBase();
			IEcritureInfosComplementaire ecritureInfosComplementaire = param.RepresentationEcriture.DonnerEcritureInfosComplementaire();

			switch (colonne)
			{//sans les rules de la colonne
				case SaisieEcriColonneFocalisableEcriture.EcritureJournalCode :
					BusinessResult<ModeAffichageJournal> modeAffichageJournalD = param.SaisieEcriUIRulesBase.DonnerModeAffichageJournal(param.FournisseurDonneesEcriture);
					result.Merge(modeAffichageJournalD);
					// The journal code stops unless the journal is shown by its label. If the mode
					// lookup fails, the code still stops and the error is carried by the merged
					// result.
					if (modeAffichageJournalD.IsSuccess && modeAffichageJournalD.Value == ModeAffichageJournal.AfficherLibelle)
					{
						result.Value = !result.Value;
					}
					break;
				// The journal label never takes the cursor.
				case SaisieEcriColonneFocalisableEcriture.EcritureJournalLibelle :
					result.Value = !result.Value;
					break;
				case SaisieEcriColonneFocalisableEcriture.EcritureNumeroPiece:
					BusinessResult<Lanlavik.Rights.RightType> droitAffichageNoPiece = param.SaisieEcriUIRulesBase.DonnerDroitAffichageNoPiece(ecritureInfos.ProvenanceEcriture, ecriture.DossierId, ecritureInfos.ExerciceId, ecritureInfos.JournalId, param.FournisseurDonneesEcriture);
					result.Merge(droitAffichageNoPiece);
					// Any right other than None delegates to the piece-number rule. A failed
					// lookup or a None right skips the column.
					if (droitAffichageNoPiece.IsSuccess && droitAffichageNoPiece.Value != Lanlavik.Rights.RightType.None)
					{
						result.Value = ArretSurNoPiece(param.FournisseurDonneesEcriture, param.RepresentationEcriture).Value;
					}
					else
					{
						result.Value = !result.Value;
					}
					break;
				case SaisieEcriColonneFocalisableEcriture.EcritureCptContrepartieId :
					#region recupération des droits de la cellule
					BusinessResult<Lanlavik.Rights.RightType> droitCompteContrepartieLigneEntete = param.SaisieEcriUIRulesBase.DonnerDroitsCptContrepartieLigneEntete(ecriture.DossierId, ecritureInfos.ExerciceId, ecritureInfos.JournalId, param.FournisseurDonneesEcriture);
					#endregion
					// Unlike most cases, this right is compared without being merged. A failed
					// lookup reports no error here and simply skips the column unless its Value
					// happens to be Update.
					if (droitCompteContrepartieLigneEntete.Value != Lanlavik.Rights.RightType.Update)
					{
						result.Value = !result.Value;
					}
					else
					{
						// Only the helper's Value is kept. Errors it reports are not merged into
						// this result.
						result.Value = ArreterSurCptContrepartie(param.FournisseurDonneesEcriture, param.RepresentationEcriture).Value;
					}
					break;
				case SaisieEcriColonneFocalisableEcriture.EcritureLibellePiece :
					if (param.SaisieEcriUIRulesBase.DonnerDroitsAffichageLibellePiece(param.FournisseurDonneesEcriture).Value != Lanlavik.Rights.RightType.Update)
					{
						result.Value = !result.Value;
					}
					break;
				// Debit and credit amounts share the same right check on the counterpart cell.
				// With the right, debit follows the counterpart account's entry direction, and
				// credit stops only when no debit is entered.
				case SaisieEcriColonneFocalisableEcriture.EcritureMtDebitContrepartie :
					if (param.SaisieEcriUIRulesBase.DonnerDroitsMontantContrepartieCellule(ecriture.DossierId, ecritureInfos.ExerciceId, ecritureInfos.JournalId,
					ecritureInfos.ProvenanceEcriture, ecritureInfos.CompteContrepartieId, param.FournisseurDonneesEcriture).Value != Lanlavik.Rights.RightType.Update)
					{
						result.Value = !result.Value;
					}
					else
					{
						result.Value = ArreterMontantDebitEcri(param.FournisseurDonneesEcriture, param.RepresentationEcriture).Value;
					}
					break;
				case SaisieEcriColonneFocalisableEcriture.EcritureMtCreditContrepartie :
					if (param.SaisieEcriUIRulesBase.DonnerDroitsMontantContrepartieCellule(ecriture.DossierId, ecritureInfos.ExerciceId, ecritureInfos.JournalId,
					ecritureInfos.ProvenanceEcriture, ecritureInfos.CompteContrepartieId, param.FournisseurDonneesEcriture).Value != Lanlavik.Rights.RightType.Update)
					{
						result.Value = !result.Value;
					}
					else
					{
						result.Value = ArreterMontantCreditEcri(param.RepresentationEcriture);
					}
					break;
				case SaisieEcriColonneFocalisableEcriture.EcritureDateFacture :
					if (param.SaisieEcriUIRulesBase.DonnerDroitsAffichageDateFacture(param.FournisseurDonneesEcriture).Value != Lanlavik.Rights.RightType.Update)
					{
						result.Value = !result.Value;
					}
					else
					{
						// For the SaisieMesOd input type the invoice date is never stopped on,
						// even with the update right.
						if (param.TypeSaisieEcriture != TypeSaisieEcriture.SaisieMesOd)
						{
							result.Value = ArreterDateFacture(param.FournisseurDonneesEcriture, param.RepresentationEcriture).Value;
						}
						else
						{
							result.Value = false;
						}
					}
					break;
				case SaisieEcriColonneFocalisableEcriture.EcritureNumeroFacture :
					if (param.SaisieEcriUIRulesBase.DonnerDroitsAffichageNumeroFacture(param.FournisseurDonneesEcriture).Value != Lanlavik.Rights.RightType.Update)
					{
						result.Value = !result.Value;
					}
					break;
				case SaisieEcriColonneFocalisableEcriture.EcritureModeReglement :
					// This right comes from SaisieEcriRulesBase, not SaisieEcriUIRulesBase like
					// the neighbouring cases.
					if (param.SaisieEcriRulesBase.DonnerDroitAffichageModeReglement(param.FournisseurDonneesEcriture).Value != Lanlavik.Rights.RightType.Update)
					{
						result.Value = !result.Value;
					}
					break;
				case SaisieEcriColonneFocalisableEcriture.EcritureDateEcheance :
					if (param.SaisieEcriUIRulesBase.DonnerDroitAffichageDateEcheance(param.FournisseurDonneesEcriture).Value != Lanlavik.Rights.RightType.Update)
					{
						result.Value = !result.Value;
					}
					else
					{
						result.Value = ArreterDateEcheance(param.FournisseurDonneesEcriture, param.RepresentationEcriture).Value;
					}
					break;
				case SaisieEcriColonneFocalisableEcriture.EcritureTypeDocument :
					if (param.SaisieEcriUIRulesBase.DonnerDroitsAffichageTypeDocument(param.FournisseurDonneesEcriture).Value != Lanlavik.Rights.RightType.Update)
					{
						result.Value = !result.Value;
					}
					break;
				case SaisieEcriColonneFocalisableEcriture.EcritureDevise :
					// When the forced right is Update, the rules are not consulted and the column
					// stays a stop. Otherwise the column stops only if the right lookup succeeds
					// with Update.
					if (param.DroitForceAffichageDevise != Lanlavik.Rights.RightType.Update)
					{
						BusinessResult<Lanlavik.Rights.RightType> droitCelluleDevise = param.SaisieEcriRulesBase.DonnerDroitAffichageDevise(param.RepresentationEcriture, param.EstGestionDevise, param.EstEcritureEnModification, param.FournisseurDonneesEcriture);
						result.Merge(droitCelluleDevise);
						if (result.IsSuccess)
						{//les Rules pour arrêter une saisie sur une colonne
							//devise
							if (droitCelluleDevise.Value != RightType.Update)
							{
								result.Value = !result.Value;
							}
						}
						else
						{
							result.Value = !result.Value;
						}
					}
					break;
				case SaisieEcriColonneFocalisableEcriture.EcritureTauxChange :
					BusinessResult<Lanlavik.Rights.RightType> droitAffichageTauxChangeT = param.SaisieEcriRulesBase.DonnerDroitAffichageTauxChange(param.RepresentationEcriture, param.EstGestionDevise, param.EstEcritureEnModification, param.FournisseurDonneesEcriture);
					result.Merge(droitAffichageTauxChangeT);
					// The exchange rate stops only when every lookup succeeds, a base currency is
					// set, and both the display right and the cell right are Update.
					if (result.IsSuccess)
					{
						BusinessResult<string> brDeviseBase = param.FournisseurDonneesDevise.DonnerDeviseBase();
						result.Merge(brDeviseBase);
						if (result.IsSuccess && !String.IsNullOrEmpty(brDeviseBase.Value))
						{
							// A rate equal to valeurSeuilDevise (1) is the threshold here. With no
							// DeviseId the flag is true. With DeviseId set and TauxChange 1.25 the
							// flag is true, and with TauxChange 1 it is false.
							bool estEcritureMonnaieBase = !String.IsNullOrEmpty(ecritureInfosComplementaire.DeviseId) ? !String.IsNullOrEmpty(ecritureInfosComplementaire.DeviseId) && ecritureInfosComplementaire.TauxChange != valeurSeuilDevise : true;

							BusinessResult<Lanlavik.Rights.RightType> droitCelluleTauxChange = param.SaisieEcriRulesBase.DonnerDroitTauxChangeCellule(ecritureInfosComplementaire.DeviseId, brDeviseBase.Value, estEcritureMonnaieBase, param.FournisseurDonneesEcriture);
							result.Merge(droitCelluleTauxChange);
							// If the cell-right lookup fails, nothing flips the value, so the
							// column stays a stop while the merged error is reported.
							if (result.IsSuccess)
							{
								if ((droitAffichageTauxChangeT.Value != RightType.Update) || (droitCelluleTauxChange.Value != RightType.Update))
								{
									result.Value = !result.Value;
								}
							}
						}
						else
						{
							// An empty base currency and a failed base-currency lookup both skip
							// the column.
							result.Value = !result.Value;
						}
					}
					else
					{
						result.Value = !result.Value;
					}
					break;
				default :
					break;
			}
			return result;
		}

		/// <summary>
		/// Donne la colonne focalisable suivante
		/// </summary>
		/// <param name="colonneInitiale">colonne où nous voulons se rendre</param>
		/// <param name="sensInverse">définit si nous voulons se rendre ou non sur la colonne suivante</param>
		/// <returns>la colonne demandée</returns>
		public override SaisieEcriColonneFocalisableEcriture? DonnerColonneSuivante(SaisieEcriColonneFocalisableEcriture? colonneInitiale, bool sensInverse)
		{
			// Null means "no column": the caller has reached either end of the circuit.
			SaisieEcriColonneFocalisableEcriture? colonneSuivante = null;
			if (colonneInitiale != null)
			{
				if (!sensInverse)
				{
					// Lifted arithmetic on the nullable enum steps the underlying integer by one.
					// The result may fall outside the defined values, and that case is checked
					// below.
					colonneSuivante = colonneInitiale + 1;
				}
				else
				{
					colonneSuivante = colonneInitiale - 1;
				}
			}
			else
			{
				// With no starting column, the circuit begins at the highest enum value when going
				// backwards and at the lowest when going forwards.
				if (sensInverse)
				{
					////Il faut prendre la colonne focalisable la plus à droite pour l'aller-retour
					colonneSuivante = ((SaisieEcriColonneFocalisableEcriture[]) Enum.GetValues(typeof(SaisieEcriColonneFocalisableEcriture))).Max();
				}
				else
				{
					////Il faut prendre la colonne focalisable la plus à gauche pour l'aller
					colonneSuivante = ((SaisieEcriColonneFocalisableEcriture[]) Enum.GetValues(typeof(SaisieEcriColonneFocalisableEcriture))).Min();
				}
			}
			////Si la colonne n'existe pas, alors elle passe à null
			if (colonneSuivante != null && !Enum.IsDefined(typeof(SaisieEcriColonneFocalisableEcriture), colonneSuivante))
			{
				// A step onto an undefined value gives null rather than skipping ahead. For
				// example, moving forward from the highest column gives null, and so does moving
				// into a gap in the enum numbering.
				colonneSuivante = null;
			}
			return colonneSuivante;
		}

		/// <summary>
		/// Donne le début du circuit du focus dans la saisie d'ecriture
		/// </summary>
		/// <param name="fournisseur">fournisseur de valeurs </param>
		/// <returns>la colonne où nous voulons se rendre </returns>
		public virtual BusinessResult<SaisieEcriColonneFocalisableEcriture> DonnerColonneFocusEcriSuivante(IFournisseurDonneesSaisieEcriture fournisseur)
		{
			// Value stays at the enum's default when the parameters are missing, fail to load, or
			// hold a mode not handled in the switch.
			BusinessResult<SaisieEcriColonneFocalisableEcriture> result = new BusinessResult<SaisieEcriColonneFocalisableEcriture>();
			BusinessResult<ParamSaisieEcritures> paramSaisieEcr = fournisseur.DonnerParamEcriture();
			if (paramSaisieEcr.IsSuccess && paramSaisieEcr.Value != null)
			{
				// Maps the configured cursor-return mode to the column where focus lands for the
				// next entry.
				switch (paramSaisieEcr.Value.RetourCurseurEcriSuivante)
				{
					case ModeCurseurEcri.Journal :
						result.Value = SaisieEcriColonneFocalisableEcriture.EcritureJournalCode;
						break;
					case ModeCurseurEcri.DatePiece :
						result.Value = SaisieEcriColonneFocalisableEcriture.EcritureDatePiece;
						break;
					case ModeCurseurEcri.NoPiece :
						result.Value = SaisieEcriColonneFocalisableEcriture.EcritureNumeroPiece;
						break;
					case ModeCurseurEcri.CptContrepartie :
						result.Value = SaisieEcriColonneFocalisableEcriture.EcritureCptContrepartieId;
						break;
					default :
						break;
				}
			}
			// Merged after the switch so a failed parameter load is still reported to the caller
			// alongside the default column.
			result.Merge(paramSaisieEcr);
			return result;
		}

		/// <summary>
		/// arrêt sur compte dans la saisie d'écriture
		/// </summary>
		/// <param name="fournisseur">le fournisseur de données</param>
		/// <param name="representation">le représentation de l'écriture</param>
		/// <returns> Retour true si le curseur doit stopper sur le compte de contrepartie</returns>
		public virtual BusinessResult<bool> ArreterSurCptContrepartie(IFournisseurDonneesEcriture fournisseur, IRepresentationEcriture representation)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();
			// The default is to stop on the counterpart account. A failed or empty journal lookup
			// keeps that default and carries any error in the merged result.
			result.Value = true;
			IEcriture ecriture = representation.DonnerEcriture();
			IEcritureInfosBase ecritureEnregistrement = representation.DonnerEcritureInfosBase();

			#region Recuperation du journal
			BusinessResult<ParametresGeneraux.Journaux.Journal> journalBR = fournisseur.DonnerJournal(ecriture.DossierId, ecritureEnregistrement.ExerciceId, ecritureEnregistrement.JournalId);
			result.Merge(journalBR);
			#endregion
			if (journalBR.IsSuccess)
			{
				if (journalBR.Value != null)
				{
					// When the journal fixes a counterpart account and the entry already uses that
					// same account, the field needs no input, so the cursor skips it.
					if (journalBR.Value.CptContrepartieId != null && journalBR.Value.CptContrepartieId.IsEqual(ecritureEnregistrement.CompteContrepartieId))
					{
						result.Value = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// arrêt sur montant débit de l'écriture  dans la saisie d'écriture
		/// </summary>
		/// <param name="fournisseur">le fournisseur de données</param>
		/// <param name="representation">le représentation de l'écriture</param>
		/// <returns> Retour true si le curseur doit stopper sur le montant débit de l'écriture</returns>
		public virtual BusinessResult<bool> ArreterMontantDebitEcri(IFournisseurDonneesSaisieEcriture fournisseur, IRepresentationEcriture representation)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();
			// Defaults to stopping on the debit amount when the account cannot be read.
			result.Value = true;
			IEcriture ecriture = representation.DonnerEcriture();
			IEcritureInfosBase ecritureEnregistrement = representation.DonnerEcritureInfosBase();

			#region Recuperation du journal
			// The journal is fetched and merged on every call, but only the Auto direction uses
			// it.
			BusinessResult<ParametresGeneraux.Journaux.Journal> journalBR = fournisseur.DonnerJournal(ecriture.DossierId, ecritureEnregistrement.ExerciceId, ecritureEnregistrement.JournalId);
			result.Merge(journalBR);
			#endregion

			#region Recuperation du compte de contrepartie
			// The entry's counterpart account id is read through .Value, so the entry must already
			// carry one before this rule runs. The account is loaded at the ParamSaisie level
			// because its entry direction is needed.
			BusinessResult<ParametresGeneraux.Comptes.Compte> compteContrepartieBR = fournisseur.DonnerCompte(ecriture.DossierId, ecritureEnregistrement.ExerciceId, ecritureEnregistrement.CompteContrepartieId.Value,
					ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.ParamSaisie);
			result.Merge(compteContrepartieBR);
			#endregion
			if (compteContrepartieBR.IsSuccess)
			{
				if (compteContrepartieBR.Value != null)
				{
					// Debit-only accounts stop on debit and credit-only accounts skip it. Auto
					// defers to ArreterMontantDebitSensAuto with the journal and the account, and
					// its Value is kept only if that call succeeds.
					switch (compteContrepartieBR.Value.CompteParamSaisie.SensSaisieCpt)
					{
						case ParametresGeneraux.Comptes.Enumerations.SensSaisieCpt.Debit :
							result.Value = true;
							break;
						case ParametresGeneraux.Comptes.Enumerations.SensSaisieCpt.Credit :
							result.Value = false;
							break;
						case ParametresGeneraux.Comptes.Enumerations.SensSaisieCpt.Auto :
							BusinessResult<bool> resultDebitSensAuto = ArreterMontantDebitSensAuto(journalBR, compteContrepartieBR.Value.Id, ecriture.DossierId, compteContrepartieBR.Value.CompteInfosBase.Compte, fournisseur);
							result.Merge(resultDebitSensAuto);
							if (resultDebitSensAuto.IsSuccess)
							{
								result.Value = resultDebitSensAuto.Value;
							}
							break;
						default :
							break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// arrêt sur montant crédit de l'écriture dans la saisie d'écriture
		/// </summary>
		/// <param name="representation">le représentation de l'écriture</param>
		/// <returns> Retour true si le curseur doit stopper sur le montant crédit de l'écriture</returns>
		public virtual bool ArreterMontantCreditEcri(IRepresentationEcriture representation)
		{
			// Returns a plain bool, so this rule cannot report errors. The credit amount is
			// stopped on only when no debit amount is entered: with a debit of 100 the cursor
			// skips credit, and with a null debit it stops.
			bool result = false;
			IEcritureInfosBase ecritureInfos = representation.DonnerEcritureInfosBase();

			if (ecritureInfos.MontantDebit == null)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// arrêt sur date d'échéance dans la saisie d'écriture
		/// </summary>
		/// <param name="fournisseur">le fournisseur de données</param>
		/// <param name="representation">le représentation de l'écriture</param>
		/// <returns> Retour true si le curseur doit stopper sur la date d'échance de l'écriture</returns>
		public virtual BusinessResult<bool> ArreterDateEcheance(IFournisseurDonneesSaisieEcriture fournisseur, IRepresentationEcriture representation)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();
			// Unlike the other helpers, the default here is not to stop. The due date is stopped
			// on only when the journal loads and has EstArretDateEcheance set.
			result.Value = false;
			IEcriture ecriture = representation.DonnerEcriture();
			IEcritureInfosBase ecritureEnregistrement = representation.DonnerEcritureInfosBase();

			#region Recuperation du journal
			BusinessResult<ParametresGeneraux.Journaux.Journal> journalBR = fournisseur.DonnerJournal(ecriture.DossierId, ecritureEnregistrement.ExerciceId, ecritureEnregistrement.JournalId);
			result.Merge(journalBR);
			#endregion
			if (journalBR.IsSuccess)
			{
				if (journalBR.Value != null && journalBR.Value.EstArretDateEcheance)
				{
					result.Value = true;
				}
			}
			return result;
		}
	}
}
