/*
 * Holds the field-level checks run while an accounting entry and its movements are keyed in or
 * edited; each check returns a BusinessResult built by merging the results of smaller checks.
 * Every account check goes through ControlerCompteReglesCommunes. That method asks for
 * confirmation through ConfirmationUtilisationCompteGCEvent before a GC account is used, then
 * compares the account number with the charge, product and stock intervals for the journal's type.
 * Many modification checks form a chain in which a later step runs only while the merged result is
 * still a success, so the first failing step hides the later ones. Data comes from an
 * IFournisseurDonneesSaisieEcriture, and the TVA checks relay the movement rules' confirmation
 * event only while ControlerCodeTVACptMvt runs.
 */
using System;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	public partial class SaisieEcrituresRulesBase : EcritureRules
	{


        #region Contrôles spécifiques

		/// <summary>
		/// Returns an empty result for a non-GC account. It also returns an empty result when
		/// nothing is subscribed to ConfirmationUtilisationCompteGCEvent, so without a subscriber a
		/// GC account is accepted without any question being asked.
		/// </summary>
		public virtual BusinessResult ControlerProvenanceCompte(bool estCompteGC, string numeroCompte, short tailleNoCompte)
        {
            BusinessResult result = new BusinessResult();

			if (ConfirmationUtilisationCompteGCEvent != null)
            {
                if (estCompteGC)
                {
                    // The message argument is the account number after
                    // CompteRules.MettreAJourLongueurCompte is applied with tailleNoCompte. The
                    // handler answers by setting Continuer on this same eventArgs instance, which
                    // is read right after the synchronous raise.
                    ConfirmationEventArgs eventArgs = new ConfirmationEventArgs("ComptaGenerale.Ecritures.EcrituresErrors.ChoixCompteGC", new object[]{CompteRules.MettreAJourLongueurCompte(numeroCompte, tailleNoCompte)});
                    ConfirmationUtilisationCompteGCEvent(this, eventArgs);
                    // A refusal is recorded as an error of kind CompteGCNonChoisi with the refusal
                    // message key. An acceptance leaves the result empty.
                    if (!eventArgs.Continuer)
                    {
                        result.AddError(BusinessErrorKindsCompta.Comptes.CompteGCNonChoisi, "ComptaGenerale.Ecritures.EcrituresErrors.RefusChoixCompteGC");
                    }
                }
            }

            return result;
        }

		/// <summary>
		/// Runs three account checks in turn and merges all of them, with no IsSuccess gate between
		/// them. A refused GC confirmation therefore does not stop the GC-number check or the
		/// journal check from adding their own messages.
		/// </summary>
		public virtual BusinessResult ControlerCompteReglesCommunes(Guid dossierId, Guid exerciceId, Guid journalId, string numeroCompte, short tailleNoCompte, bool estEcriEnModif, ProvenanceEcriture provenance, bool estCptGC, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult result = new BusinessResult();

            BusinessResult resultCpt = ControlerProvenanceCompte(estCptGC, numeroCompte, tailleNoCompte);
            result.Merge(resultCpt);

            BusinessResult resultCptGC = ControlerNumeroCompteGC(estEcriEnModif, provenance, estCptGC);
            result.Merge(resultCptGC);

            // The journal check is called with bipMessage set to true, so every warning it
            // produces from this path also raises BeepEvent when a handler is attached.
            BusinessResult resultJnlCpt = ControlerJournalCompte(dossierId, exerciceId, journalId, numeroCompte, fournisseur, true);
            result.Merge(resultJnlCpt);

            return result;
        }

		/// <summary>
		/// Warns when the account's interval does not suit the journal's type. An account number
		/// that StringHelper.IsNullOrEmpty rejects returns an empty result without fetching
		/// anything. bipMessage lets callers ask for BeepEvent alongside each warning.
		/// </summary>
		public virtual BusinessResult ControlerJournalCompte(Guid dossierId, Guid exerciceId, Guid journalId, string numeroCompte, IFournisseurDonneesSaisieEcriture fournisseur, bool bipMessage)
		{
			BusinessResult result = new BusinessResult();

			if (StringHelper.IsNullOrEmpty(numeroCompte))
			{
				//rien à faire
			}
			else
			{
				BusinessResult<Journal> resultJnl = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
				result.Merge(resultJnl);
				// When the journal fetch fails or yields null, only the fetch result is returned
				// and no interval is read.
				if (resultJnl.IsSuccess && resultJnl.Value != null)
				{
					// All three intervals are fetched whenever the journal exists, whatever its
					// type, and each fetch result is merged. A failing interval lookup therefore
					// shows up in the result even when that interval is not tested below.
					BusinessResult<IntervalleCompte> dernierResultIntervalleCptCharge = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_7_ComptesDeCharges);
					result.Merge(dernierResultIntervalleCptCharge);

					BusinessResult<IntervalleCompte> dernierResultIntervalleCptProduit = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_8_ComptesDeProduits);
					result.Merge(dernierResultIntervalleCptProduit);

                    BusinessResult<IntervalleCompte> dernierResultIntervalleCptStock = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_68_AutorisésSurUnJnxStock);
					result.Merge(dernierResultIntervalleCptStock);

                    // At most one branch of this if/else-if chain fires: a purchase journal with a
                    // product-interval account, a sales journal with a charge-interval account, or
                    // a stock journal with an account outside the stock interval. A failed or null
                    // interval simply skips its branch, and every branch adds a warning rather
                    // than an error.
                    if (resultJnl.Value.TypeJournal == TypeJournal.Achat && dernierResultIntervalleCptProduit.IsSuccess && dernierResultIntervalleCptProduit.Value != null && IntervalleRules.EstDansIntervalle(numeroCompte, dernierResultIntervalleCptProduit.Value))
					{
						result.AddWarning(BusinessErrorKindsCompta.Ecriture.ErreurComptes, "ComptaGenerale.Ecritures.EcrituresErrors.CptProduitJnlAchat");
						// One beep is raised per warning. When a branch of this chain and the
						// separate stock check below both fire, BeepEvent is raised twice.
						if (bipMessage && BeepEvent != null)
						{
							BeepEvent(this, new EventArgs());
						}
					}
					else if (resultJnl.Value.TypeJournal == TypeJournal.Vente && dernierResultIntervalleCptCharge.IsSuccess && dernierResultIntervalleCptCharge.Value != null && IntervalleRules.EstDansIntervalle(numeroCompte, dernierResultIntervalleCptCharge.Value))
					{
						result.AddWarning(BusinessErrorKindsCompta.Ecriture.ErreurComptes, "ComptaGenerale.Ecritures.EcrituresErrors.CptChargeJnlVente");
						if (bipMessage && BeepEvent != null)
						{
							BeepEvent(this, new EventArgs());
						}
					}
                    else if (resultJnl.Value.TypeJournal == TypeJournal.Stock && dernierResultIntervalleCptStock.IsSuccess && dernierResultIntervalleCptStock.Value != null && !IntervalleRules.EstDansIntervalle(numeroCompte, dernierResultIntervalleCptStock.Value))
                    {
                        result.AddWarning(BusinessErrorKindsCompta.Ecriture.ErreurComptes, "ComptaGenerale.Ecritures.EcrituresErrors.CptAutreStockJnlStock");
                        if (bipMessage && BeepEvent != null)
                        {
                            BeepEvent(this, new EventArgs());
                        }
                    }
                    // This check is independent of the chain above: an account inside the stock
                    // interval warns on every journal type except Stock, OD, AN and
                    // AchatImmobilisation. For example, an account that lies in both the product
                    // and stock intervals, keyed in a purchase journal, gets two warnings:
                    // CptProduitJnlAchat and CptStockJnlAutreStock. Excluding Stock keeps this
                    // check from overlapping the stock-journal branch.
                    if (dernierResultIntervalleCptStock.IsSuccess && dernierResultIntervalleCptStock.Value != null && IntervalleRules.EstDansIntervalle(numeroCompte, dernierResultIntervalleCptStock.Value) &&
                        resultJnl.Value.TypeJournal != TypeJournal.Stock && resultJnl.Value.TypeJournal != TypeJournal.OD && resultJnl.Value.TypeJournal != TypeJournal.AN && resultJnl.Value.TypeJournal != TypeJournal.AchatImmobilisation)
                    {
                        result.AddWarning(BusinessErrorKindsCompta.Ecriture.ErreurComptes, "ComptaGenerale.Ecritures.EcrituresErrors.CptStockJnlAutreStock");
                        if (bipMessage && BeepEvent != null)
                        {
                            BeepEvent(this, new EventArgs());
                        }
                    }
                }
			}
			return result;
		}

		/// <summary>
		/// Contrôle la création d'un compte d'un mouevement
		/// </summary>
		/// <param name="dossierId">id dossier</param>
		/// <param name="exerciceId">id exercice</param>
		/// <param name="compteId">id compte</param>
		/// <param name="journalId">id journal</param>
		/// <param name="provenance">Provenance des écritures</param>
		/// <param name="tailleNoCompte">Taille du numéro de compte</param>
		/// <param name="estEcriEnModif">Ecriture en modification ?</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns> 
		public virtual BusinessResult ControlerCreationCptMvt(Guid dossierId, Guid exerciceId, Guid compteId, Guid journalId, ProvenanceEcriture provenance, short tailleNoCompte, bool estEcriEnModif, int nbMvt, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult result = new BusinessResult();

            // controle généraux
            BusinessResult resultCompteEcriture = MouvementRules.ControlerComptePresent(compteId, nbMvt);
            result.Merge(resultCompteEcriture);
            // The account is fetched only when ControlerComptePresent, given compteId and nbMvt,
            // left the merged result successful.
            if (result.IsSuccess)
            {
                // The full account content is fetched so that its number and GC flag can feed the
                // common rules. A successful fetch that yields null skips every later check.
                BusinessResult<Compte> resultCpt = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.All);
                result.Merge(resultCpt);
                if (resultCpt.IsSuccess && resultCpt.Value != null)
                {
                    BusinessResult resultCtrlCpt = ControlerCompteReglesCommunes(dossierId, exerciceId, journalId, resultCpt.Value.CompteInfosBase.Compte, tailleNoCompte, estEcriEnModif, provenance, resultCpt.Value.CompteInfosBase.EstCompteGC, fournisseur);
                    result.Merge(resultCtrlCpt);
                    // Only the common-rules result gates the GC movement check, which is given the
                    // account id and the provenance rather than the account number.
                    if (resultCtrlCpt.IsSuccess)
                    { 
                        // ControlerCreationMvtGC doit rester en dernier
                        BusinessResult resultMvtGC = ControlerCreationMvtGC(dossierId, exerciceId, compteId, provenance, fournisseur);
                        result.Merge(resultMvtGC);
                    }
                }
            }
			return result;
		}

		/// <summary>
		/// Contrôle la modification du compte d'un mouvement
		/// </summary>
		/// <param name="dossierId">Id du dossier</param>
		/// <param name="exerciceId">Id de l'exercice</param>
		/// <param name="compteId">Id du compte en cours</param>
		/// <param name="compteProposeId">Id du compte proposé</param>
		/// <param name="provenance">Provenance des écritures</param>
		/// <param name="tailleNoCompte">Taille du numéro de compte</param>
		/// <param name="estEcriEnModif">Ecriture en modification ?</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns>
		public virtual BusinessResult ControlerModificationCptMvt(Guid dossierId, Guid exerciceId, Guid compteId, Guid compteProposeId, Guid journalId, ProvenanceEcriture provenance, short tailleNoCompte, bool estEcriEnModif, int nbMvt, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult result = new BusinessResult();

	        // Presence is checked on the proposed account, and the account loaded and validated
	        // below is the proposed one too. The current account, compteId, is used only by the
	        // final management-ledger check.
	        BusinessResult resultCompteEcriture = MouvementRules.ControlerComptePresent(compteProposeId, nbMvt);
            result.Merge(resultCompteEcriture);
            if (result.IsSuccess)
            {
                BusinessResult<Compte> resultCpt = fournisseur.DonnerCompte(dossierId, exerciceId, compteProposeId, NiveauContenuCompte.All);
                result.Merge(resultCpt);
                // As in ControlerCreationCptMvt, a null account from a successful fetch leaves
                // only the presence and fetch outcomes in the result.
                if (resultCpt.IsSuccess && resultCpt.Value != null)
                {
			        BusinessResult resultCtrlCpt = ControlerCompteReglesCommunes(dossierId, exerciceId, journalId, resultCpt.Value.CompteInfosBase.Compte, tailleNoCompte, estEcriEnModif, provenance, resultCpt.Value.CompteInfosBase.EstCompteGC, fournisseur);
                    result.Merge(resultCtrlCpt);
			    
			        // ControlerModificationCptMvtGC doit rester en dernier
			        if (resultCtrlCpt.IsSuccess)
			        {
				        // This check runs only when the common rules applied to the proposed
				        // account's number and GC flag have succeeded.
				        BusinessResult resultMvtGC = ControlerModificationCptMvtGC(dossierId, exerciceId, compteId, compteProposeId, provenance, fournisseur);
				        result.Merge(resultMvtGC);
			        }
                }
            }
			return result;
		}

		/// <summary>
		/// Contrôle la modification du compte de contrepartie
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
        /// <param name="compteContrepartiePropose">Compte contrepartie proposé</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <param name="tailleNoCompte">Taille du numéro de compte automatique de l'exercice</param>
		/// <param name="estEcriEnModif">Ecriture en modification ?</param>
		/// <returns>le résultat du controle</returns> 
		public virtual BusinessResult ControlerModifCptContrepartie(IRepresentationEcriture representationEcritureUI, Guid? compteContrepartiePropose, IFournisseurDonneesSaisieEcriture fournisseur, short tailleNoCompte, bool estEcriEnModif)
        {
			BusinessResult result = new BusinessResult();

			IEcritureInfosBase ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();

			// controls généraux
			BusinessResult resultGC = ControlerModificationEcriGC(ecritureInfosBase.ProvenanceEcriture, fournisseur);
			result.Merge(resultGC);
			// Only the GC provenance check gates the rest. Once it passes, the header check and
			// the counterpart check both run, and the counterpart check runs even if the header
			// check failed, so both sets of messages come back together.
			if (result.IsSuccess)
			{
				// The header check runs the basic and advanced entry checks and then scans the
				// entry's movements; see ControlerModificationEnteteEcriture.
				BusinessResult resultEnteteIni = ControlerModificationEnteteEcriture(representationEcritureUI, fournisseur);
				result.Merge(resultEnteteIni);

				// controles spécifiques
				BusinessResult resultCptContrepartie = ControlerCptContrepartie(representationEcritureUI, compteContrepartiePropose, fournisseur, tailleNoCompte, estEcriEnModif);
				result.Merge(resultCptContrepartie);
			}

			return result;

		}

		/// <summary>
		/// Contrôle le compte de contrepartie
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
        /// <param name="compteContrepartiePropose">Compte contrepartie proposé</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <param name="tailleNoCompte">Taille du numéro de compte automatique de l'exercice</param>
		/// <param name="estEcriEnModif">Ecriture en modification</param> 
		/// <returns>le résultat du controle</returns>
		public virtual BusinessResult ControlerCptContrepartie(IRepresentationEcriture representationEcritureUI, Guid? compteContrepartiePropose, IFournisseurDonneesSaisieEcriture fournisseur, short tailleNoCompte, bool estEcriEnModif)
        {
			BusinessResult result = new BusinessResult();

			// The dossier id comes from the entry itself, while the exercise, journal and
			// provenance come from its base infos. When GuidHelper.IsNullOrEmpty reports the
			// proposed id as null or empty, nothing is checked and an empty result is returned.
			IEcriture ecritureUI = representationEcritureUI.DonnerEcriture();
			IEcritureInfosBase ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();


			// Compte de contrepartie
			if (!GuidHelper.IsNullOrEmpty(compteContrepartiePropose))
			{
				BusinessResult<Compte> cptResult = fournisseur.DonnerCompte(ecritureUI.DossierId, ecritureInfosBase.ExerciceId, compteContrepartiePropose.Value, NiveauContenuCompte.All);
				result.Merge(cptResult);
				if (cptResult.IsSuccess && cptResult.Value != null)
				{
					// The counterpart account goes through the same common rules as a movement
					// account, against the entry's journal. A GC counterpart therefore also raises
					// the confirmation event and gets the journal/interval warnings.
					BusinessResult cptReglesCommunResult = ControlerCompteReglesCommunes(ecritureUI.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId, cptResult.Value.CompteInfosBase.Compte, tailleNoCompte, estEcriEnModif, ecritureInfosBase.ProvenanceEcriture, cptResult.Value.CompteInfosBase.EstCompteGC, fournisseur);
					result.Merge(cptReglesCommunResult);
				}
			}

			return result;
		}

		/// <summary>
		/// Contrôle la modification du numéro de facture
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns> 

		public virtual BusinessResult ControlerModificationNoFacture(IRepresentationEcriture representationEcritureUI, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult result = new BusinessResult();

			IEcritureInfosBase ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();

			// controls généraux
			BusinessResult resultGC = ControlerModificationEcriGC(ecritureInfosBase.ProvenanceEcriture, fournisseur);
			result.Merge(resultGC);

			// Each step runs only while everything merged so far succeeds: basic checks, movement
			// locks, the AN journal check, then the visa check. Unlike the type-document chain,
			// this one does not start with ControlerModificationEcriValide, and it checks locks
			// before the AN journal.
			if (result.IsSuccess)
			{
				// contrôles spécifiques
				result.Merge(ControlerModificationEcriBasique(representationEcritureUI, fournisseur, ContexteControle.Modification));
				if (result.IsSuccess)
				{
					// ControlerModifEcriMvtVerrou is given the whole entry representation, not a
					// single movement.
					result.Merge(ControlerModifEcriMvtVerrou(representationEcritureUI));
					if (result.IsSuccess)
					{
						result.Merge(ControlerModifEcriAvanceJnlAN(representationEcritureUI, ContexteControle.Modification, ModuleAppelant.SaisieEcritures));
						if (result.IsSuccess)
						{
							result.Merge(ControlerModifEcriAvanceVisa(representationEcritureUI, fournisseur, ContexteControle.Modification));
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Contrôle la modification du type de document
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns>
		public virtual BusinessResult ControlerModificationTypeDocument(IRepresentationEcriture representationEcritureUI, IFournisseurDonneesSaisieEcriture fournisseur)
		{
            BusinessResult result = new BusinessResult();
			// The steps run in this order: validity, GC provenance, AN journal, visa, movement
			// locks, then the collaborative revision date, each gated on the previous success. If
			// the visa check fails, for instance, the lock and revision-date checks never run and
			// their messages are not reported.
			result.Merge(EcritureRules.ControlerModificationEcriValide(representationEcritureUI));
			if (result.IsSuccess)
			{
				IEcritureInfosBase ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();

				// controls généraux
				result.Merge(ControlerModificationEcriGC(ecritureInfosBase.ProvenanceEcriture, fournisseur));
				if (result.IsSuccess)
				{
					result.Merge(ControlerModifEcriAvanceJnlAN(representationEcritureUI, ContexteControle.Modification, ModuleAppelant.SaisieEcritures));
					if (result.IsSuccess)
					{
						result.Merge(ControlerModifEcriAvanceVisa(representationEcritureUI, fournisseur, ContexteControle.Modification));
						if (result.IsSuccess)
						{
							result.Merge(ControlerModifEcriMvtVerrou(representationEcritureUI));
							if (result.IsSuccess)
							{
								result.Merge(ControlerModificationDateRevisionCollaboratif(representationEcritureUI, fournisseur, ContexteControle.Modification, ModuleAppelant.SaisieEcritures));
							}
						}
					}
				}
			}
			return result;

		}

		/// <summary>
		/// Contrôle la modification du mode réglement
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns> 
		public virtual BusinessResult ControlerModificationModeReglement(IRepresentationEcriture representationEcritureUI, IFournisseurDonneesSaisieEcriture fournisseur)
		{
            BusinessResult result = new BusinessResult();
			// This is a shorter chain than the type-document one: validity, GC provenance, AN
			// journal and visa. It does not call ControlerModifEcriMvtVerrou or the revision-date
			// check.
			result.Merge(EcritureRules.ControlerModificationEcriValide(representationEcritureUI));
			if (result.IsSuccess)
			{
				IEcritureInfosBase ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();

				// controls généraux
				result.Merge(ControlerModificationEcriGC(ecritureInfosBase.ProvenanceEcriture, fournisseur));
				if (result.IsSuccess)
				{
					result.Merge(ControlerModifEcriAvanceJnlAN(representationEcritureUI, ContexteControle.Modification, ModuleAppelant.SaisieEcritures));
                    if (result.IsSuccess)
                    {
                        result.Merge(ControlerModifEcriAvanceVisa(representationEcritureUI, fournisseur, ContexteControle.Modification));
                    }
				}
			}
			return result;

		}

		/// <summary>
		/// Contrôle la modification du commentaire
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns> 
		public virtual BusinessResult ControlerModificationCommentaire(IRepresentationEcriture representationEcritureUI, IFournisseurDonneesSaisieEcriture fournisseur)
		{
            BusinessResult result = new BusinessResult();
			// There is no GC provenance check here, unlike the type-document and payment-mode
			// chains. Only validity, the AN journal and the visa are checked, each gated on the
			// previous one.
			result.Merge(EcritureRules.ControlerModificationEcriValide(representationEcritureUI));
			if (result.IsSuccess)
			{
                result.Merge(ControlerModifEcriAvanceJnlAN(representationEcritureUI, ContexteControle.Modification, ModuleAppelant.SaisieEcritures));
                if (result.IsSuccess)
                {
                    result.Merge(ControlerModifEcriAvanceVisa(representationEcritureUI, fournisseur, ContexteControle.Modification));
                }
			}
			return result;
		}

		/// <summary>
		/// Contrôle la modification des extra-comptable
		/// </summary>
		/// <param name="representationEcriture">Représentation de l'écriture</param>
		/// <param name="representationMouvement">Représentation du mouvement</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns> 
		public virtual BusinessResult ControlerModificationExtraComptaMvt(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult result = new BusinessResult();

			IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();

			// controls généraux
			BusinessResult resultGC = ControlerModificationEcriGC(ecritureInfosBase.ProvenanceEcriture, fournisseur);
			result.Merge(resultGC);
			// The GC provenance is checked before validity here, the reverse of the other
			// modification chains. The lock check later targets only the given movement, through
			// ControlerModificationMvtVerrou, rather than the whole entry.
			if (result.IsSuccess)
			{
				result.Merge(ControlerModificationEcriValide(representationEcriture));
				if (result.IsSuccess)
				{
                    result.Merge(ControlerModificationMvtVerrou(representationMouvement, ContexteControle.Modification));
					if (result.IsSuccess)
					{
						result.Merge(ControlerModificationDateRevisionCollaboratif(representationEcriture, fournisseur, ContexteControle.Modification, ModuleAppelant.SaisieEcritures));
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Contrôle la modification du libellé d'un mouvement
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="representationMouvement">Représentation du mouvement</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns> 
		public virtual BusinessResult ControlerModificationLibelleMvt(IRepresentationEcriture representationEcritureUI, IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult result = new BusinessResult();
			// This is the longest chain in this group: validity, AN journal,
			// ControlerModificationSuppressionEcriModifiable, visa, the lock of this single
			// movement, then the revision date. Each step runs only while all earlier ones
			// succeeded, and there is no GC provenance check.
			result.Merge(EcritureRules.ControlerModificationEcriValide(representationEcritureUI));
			if (result.IsSuccess)
			{
				result.Merge(ControlerModifEcriAvanceJnlAN(representationEcritureUI, ContexteControle.Modification, ModuleAppelant.SaisieEcritures));
				if (result.IsSuccess)
				{
					result.Merge(ControlerModificationSuppressionEcriModifiable(representationEcritureUI, ContexteControle.Modification));
					if (result.IsSuccess)
					{
						result.Merge(ControlerModifEcriAvanceVisa(representationEcritureUI, fournisseur, ContexteControle.Modification));
                        if (result.IsSuccess)
                        {
                            result.Merge(ControlerModificationMvtVerrou(representationMouvement, ContexteControle.Modification));
	                        if (result.IsSuccess)
	                        {
		                        result.Merge(ControlerModificationDateRevisionCollaboratif(representationEcritureUI, fournisseur, ContexteControle.Modification, ModuleAppelant.SaisieEcritures));
	                        }
                        }
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Contrôle la modification de la date d'échéance
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns> 
		public virtual BusinessResult ControlerModificationDateEcheance(IRepresentationEcriture representationEcritureUI, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult result = new BusinessResult();
            // These are the same three gated steps as the comment check: validity, AN journal,
            // visa.
            result.Merge(EcritureRules.ControlerModificationEcriValide(representationEcritureUI));
            if (result.IsSuccess)
            {
				result.Merge(ControlerModifEcriAvanceJnlAN(representationEcritureUI, ContexteControle.Modification, ModuleAppelant.SaisieEcritures));
                if (result.IsSuccess)
                {
                    result.Merge(ControlerModifEcriAvanceVisa(representationEcritureUI, fournisseur, ContexteControle.Modification));
                }
            }
            return result;
        }


		/// <summary>
		/// Contrôle la modification du libellé de la pièce
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns> 
		public virtual BusinessResult ControlerModificationLibellePiece(IRepresentationEcriture representationEcritureUI, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult result = new BusinessResult();
			// The order matches the type-document chain without the GC check: validity, AN
			// journal, visa, locks on the entry's movements, then the revision date.
			result.Merge(EcritureRules.ControlerModificationEcriValide(representationEcritureUI));
			if (result.IsSuccess)
			{
				result.Merge(ControlerModifEcriAvanceJnlAN(representationEcritureUI, ContexteControle.Modification, ModuleAppelant.SaisieEcritures));
				if (result.IsSuccess)
				{
					result.Merge(ControlerModifEcriAvanceVisa(representationEcritureUI, fournisseur, ContexteControle.Modification));
					if (result.IsSuccess)
					{
						result.Merge(ControlerModifEcriMvtVerrou(representationEcritureUI));
						if (result.IsSuccess)
						{
							result.Merge(ControlerModificationDateRevisionCollaboratif(representationEcritureUI, fournisseur, ContexteControle.Modification, ModuleAppelant.SaisieEcritures));
						}
					}
				}
			}
			return result;

		}

		/// <summary>
		/// Contrôle la modification d'un mouvement
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="representationMvt">Représentation ui du mouvement</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns> 
		private static BusinessResult ControlerModificationMouvement(IRepresentationEcriture representationEcritureUI, IRepresentationMouvement representationMvt, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult result = new BusinessResult();

			// controls généraux
			BusinessResult resultEcriBasique = ControlerModificationEcriBasique(representationEcritureUI, fournisseur, ContexteControle.Modification);
			result.Merge(resultEcriBasique);
			// The advanced checks run only after the basic ones pass, and the single movement is
			// checked only when both have passed. The movement's full result is merged, unlike the
			// header check, which keeps only incorrect-data violations.
			if (result.IsSuccess)
			{
				BusinessResult resultEcriAv = ControlerModificationEcriAvance(representationEcritureUI, fournisseur, ContexteControle.Modification);
				result.Merge(resultEcriAv);
			}

			if (result.IsSuccess)
			{
                result.Merge(ControlerModificationMvt(representationMvt, representationEcritureUI, fournisseur, ModuleAppelant.SaisieEcritures, ContexteControle.Modification));
			}

			return result;
		}


		/// <summary>
		/// Contrôle la modification de l'en-tête d'une écriture
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns>
		private static BusinessResult ControlerModificationEnteteEcriture(IRepresentationEcriture representationEcritureUI, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult result = new BusinessResult();

			// controls généraux
			BusinessResult resultEcriBasique = ControlerModificationEcriBasique(representationEcritureUI, fournisseur, ContexteControle.Modification);
			result.Merge(resultEcriBasique);
			if (result.IsSuccess)
			{
				BusinessResult resultEcriAv = ControlerModificationEcriAvance(representationEcritureUI, fournisseur, ContexteControle.Modification);
				result.Merge(resultEcriAv);
			}

			if (result.IsSuccess)
			{
                // Every movement is checked, but a movement's result is kept only when it has
                // DonneeIncorrecte violations; its other messages are dropped. The loop stops at
                // the first such movement, so with three movements where the second and third are
                // incorrect, only the second one's result is returned. An entry with no movements
                // adds nothing here.
                foreach (IRepresentationMouvement representationMvt in representationEcritureUI.DonnerListeMouvement())
				{
                    BusinessResult resultMvt = ControlerModificationMvt(representationMvt, representationEcritureUI, fournisseur, ModuleAppelant.SaisieEcritures, ContexteControle.Modification);
					if (resultMvt.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
					{
						result.Merge(resultMvt);
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Contrôle la modification du code TVA
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="representationMvt">Représentation ui du mouvement</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <param name="tvaIdPropose">Id de la tva proposée</param>
		/// <param name="tailleNoCompte">Taille du numéro de compte automatique de l'exercice</param>
		/// <returns>le résultat du controle</returns>
		public virtual BusinessResult ControlerModifCodeTVA(IRepresentationEcriture representationEcritureUI, IRepresentationMouvement representationMvt, IFournisseurDonneesSaisieEcriture fournisseur, Guid? tvaIdPropose, short tailleNoCompte)
		{
			BusinessResult result = new BusinessResult();

			IEcritureInfosBase ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();
			IEcritureInfosSaisie ecritureInfosSaisie = representationEcritureUI.DonnerEcritureInfosSaisie();

			// controls généraux
			BusinessResult resultGC = ControlerModificationEcriGC(ecritureInfosBase.ProvenanceEcriture, fournisseur);
			result.Merge(resultGC);
			if (result.IsSuccess)
			{
                // The proposed TVA code is validated against both the piece date and the invoice
                // date before the movement itself is checked.
                BusinessResult resultCodeTVA = this.SaisieEcrituresMvtRulesBase.ControlerCodeTVAId(representationMvt, fournisseur, ecritureInfosBase.DatePiece, ecritureInfosSaisie.DateFacture, tvaIdPropose);
				result.Merge(resultCodeTVA);
				if (result.IsSuccess)
				{
					// The movement then goes through the basic, advanced and movement checks of
					// ControlerModificationMouvement.
					BusinessResult resultEcri = ControlerModificationMouvement(representationEcritureUI, representationMvt, fournisseur);
					result.Merge(resultEcri);
					if (result.IsSuccess)
					{
                        // The relay is attached only around ControlerCodeTVACptMvt, so that
                        // confirmations raised by that call reach this class's
                        // ConfirmationCodeTVACoherentEvent subscribers. The finally block detaches
                        // it even when the call throws, so repeated controls do not stack handlers
                        // on the movement rules object.
                        this.SaisieEcrituresMvtRulesBase.ConfirmationCodeTVACoherentEvent += new EventHandler<ConfirmationEventArgs>(SaisieEcrituresMvtRulesBase_ConfirmationCodeTVACoherentEvent);

                        try 
                        {
                            BusinessResult resultCodeTVAMvt = this.SaisieEcrituresMvtRulesBase.ControlerCodeTVACptMvt(representationMvt, fournisseur, tvaIdPropose);
                            result.Merge(resultCodeTVAMvt);
                        }
                        finally
                        {
                            // A new delegate instance still removes the one added above, because
                            // delegates compare equal when they target the same method on the same
                            // object.
                            this.SaisieEcrituresMvtRulesBase.ConfirmationCodeTVACoherentEvent -= new EventHandler<ConfirmationEventArgs>(SaisieEcrituresMvtRulesBase_ConfirmationCodeTVACoherentEvent);
                        }
					}
				}
			}
			return result;
		}

        /// <summary>
        /// Forwards the movement rules' confirmation with its original sender and the same args
        /// object, so an answer that a subscriber writes into e is seen by ControlerCodeTVACptMvt.
        /// With no subscriber here, e is passed back untouched.
        /// </summary>
        void SaisieEcrituresMvtRulesBase_ConfirmationCodeTVACoherentEvent(object sender, ConfirmationEventArgs e)
        {
            if (ConfirmationCodeTVACoherentEvent != null)
            {
                ConfirmationCodeTVACoherentEvent(sender, e);
            }
        }

		/// <summary>
		/// Contrôle la création du code TVA
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="representationMvt">Représentation ui du mouvement</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <param name="tvaIdPropose">Id de la tva proposée</param>
		/// <param name="tailleNoCompte">Taille du numéro de compte automatique de l'exercice</param>
		/// <returns>le résultat du controle</returns>
		public virtual BusinessResult ControlerCreationCodeTVA(IRepresentationEcriture representationEcritureUI, IRepresentationMouvement representationMvt, IFournisseurDonneesSaisieEcriture fournisseur, Guid? tvaIdPropose, short tailleNoCompte)
		{
			BusinessResult result = new BusinessResult();

			IEcritureInfosBase ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();
			IEcritureInfosSaisie ecritureInfosSaisie = representationEcritureUI.DonnerEcritureInfosSaisie();

            // Creation skips the GC provenance and movement checks that ControlerModifCodeTVA
            // makes. It only validates the TVA id, then checks account/TVA coherence with the same
            // temporary relay.
            BusinessResult resultCodeTVA = this.SaisieEcrituresMvtRulesBase.ControlerCodeTVAId(representationMvt, fournisseur, ecritureInfosBase.DatePiece, ecritureInfosSaisie.DateFacture, tvaIdPropose);
			result.Merge(resultCodeTVA);
			if (result.IsSuccess)
			{
                this.SaisieEcrituresMvtRulesBase.ConfirmationCodeTVACoherentEvent += new EventHandler<ConfirmationEventArgs>(SaisieEcrituresMvtRulesBase_ConfirmationCodeTVACoherentEvent);

				try
				{
                    BusinessResult resultCodeTVAMvt = this.SaisieEcrituresMvtRulesBase.ControlerCodeTVACptMvt(representationMvt, fournisseur, tvaIdPropose);
					result.Merge(resultCodeTVAMvt);
				}
                finally
                {
                    this.SaisieEcrituresMvtRulesBase.ConfirmationCodeTVACoherentEvent -= new EventHandler<ConfirmationEventArgs>(SaisieEcrituresMvtRulesBase_ConfirmationCodeTVACoherentEvent);
                }
			}

			return result;
		}	
		
		/// <summary>
		/// Contrôle la modification du taux TVA
		/// </summary>
		/// <param name="representationEcritureUI">Représentation ui de l'écriture</param>
		/// <param name="representationMvt">Représentation ui du mouvement</param>
		/// <param name="fournisseur">Fournisseur de données</param>
		/// <returns>le résultat du controle</returns>
		public virtual BusinessResult ControlerModifTauxTVA(IRepresentationEcriture representationEcritureUI, IRepresentationMouvement representationMvt, IFournisseurDonneesSaisieEcriture fournisseur)
		{
			BusinessResult result = new BusinessResult();

			IEcritureInfosBase ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();

			// controls généraux
			BusinessResult resultGC = ControlerModificationEcriGC(ecritureInfosBase.ProvenanceEcriture, fournisseur);
			result.Merge(resultGC);

			// A rate change needs only the GC provenance check and the movement checks; the TVA
			// code itself is not checked again here.
			if (result.IsSuccess)
			{
				result.Merge(ControlerModificationMouvement(representationEcritureUI, representationMvt, fournisseur));
			}
			return result;
		}
		
		#endregion
    }
}
