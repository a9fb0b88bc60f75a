/*
 * Turns a cash register or safe statement (ReleveCaisse) into one accounting entry (Ecriture) made
 * of debit and credit movements. It also checks beforehand that each statement's exercise and
 * journal still accept posting or unposting. The control path is ControlerComptabilisationReleve,
 * then ControlerCoherenceExerciceEtJnx, which checks each statement's exercise, period visa and
 * journal closing date. Both creation entry points funnel into CreerEcritureReleveCaisseCoffre,
 * which loads the exercise, journal and period, builds the header with the next piece number, then
 * appends movement groups in a fixed order, each guarded by the accumulated BusinessResult. Errors
 * are gathered through Merge and AddError rather than thrown, and one instance caches piece
 * numbers per journal, the cash preferences and the working currency across calls.
 */
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
	/// <summary>
	/// Règles métiers pour les écritures de Relevés de caisse
	/// </summary>
	public class ReleveCaisseEcritureRules : IReleveCaisseEcritureRules
	{
		/// <summary>
		/// Provenance stamped on the header of every entry built by CreerEnteteEcriture.
		/// </summary>
		private const ProvenanceEcriture ProcenanceEcritureCaisse = ProvenanceEcriture.EcritureCaisse;
		/// <summary>
		/// Single source for exercises, periods, journals, accounts, VAT codes, preferences,
		/// currencies and analytic data; every lookup in this class goes through it.
		/// </summary>
		private readonly IFournisseurPourReleveCaisseEcritureRules _fournisseur;
		/// <summary>
		/// Filled lazily by ChargerPreferenceCaisse. Once loaded it is reused for every later call
		/// on this instance, whatever dossier id is passed, since the cache is not keyed by
		/// dossier.
		/// </summary>
		private CO_PrefComptaCollaboratif _preferenceCaisse;
		/// <summary>
		/// Filled lazily by EstDeviseDeTravail; it stays null when the default currency load
		/// returns no value, so the load is retried on the next call.
		/// </summary>
		private String _codeDeviseDeTravail;
		/// <summary>
		/// Journal id to last piece number handed out by this instance. It is seeded from the
		/// journal's DernierNoPiece (or "0") and advanced by ObtenirNumeroPiece, so successive
		/// entries in the same journal get consecutive numbers without rereading the journal. The
		/// key is the journal id only, not the dossier or exercise.
		/// </summary>
		private readonly Dictionary<Guid, String> _dicoJournalDernierNumeroPiece = new Dictionary<Guid, String>();

        #region inner classes
        /// <summary>
        /// Running totals of client credits, advances and refunds.
        /// CreerMouvementsCreditAvanceRembtClient fills them and CreerMouvementReglements reads
        /// them to adjust the settlements line on the cash account. CreerEcritureReleveCaisseCoffre
        /// creates a fresh instance for each entry, so the totals never leak between statements.
        /// </summary>
        class CumulInfosEcritures
        {
            #region Accesseurs

            public Decimal CumulCreditClient { get; set; }

            public Decimal CumulAvanceClient { get; set; }

            public Decimal CumulRemboursementClient { get; set; }

            #endregion
        }
        #endregion

        /// <summary>
        /// FullCtor
        /// </summary>
        public ReleveCaisseEcritureRules(IFournisseurPourReleveCaisseEcritureRules fournisseur)
		{
			// The provider is stored as given; every lookup below dereferences it.
			_fournisseur = fournisseur;
		}

		/// <summary>
		/// Controle des règles liées à la comptabilisation d'un relevé de caisse
		/// </summary>
		public BusinessResult ControlerComptabilisationReleve(Guid dossierId, List<ReleveCaisse> listeReleve, List<Caisse> listeCaisses, List<Coffre> listeCoffres, ContexteAppel contexteAppel)
		{
			BusinessResult br = new BusinessResult();

			// Posting control currently consists only of the exercise and journal coherence rules;
			// their errors are merged into a fresh result.
			br.Merge(ControlerCoherenceExerciceEtJnx(dossierId, listeReleve, listeCaisses, listeCoffres, contexteAppel));

			return br;
		}

		/// <summary>
		/// Reads the last piece number for the journal (from the cache or from the journal itself),
		/// increments it with NumeroPiece.IncrementerAutoNoPiece, and writes the new value back
		/// into the cache. Nothing is written to the journal here. When the read fails, the cache
		/// is left untouched and Value stays unset.
		/// </summary>
		private BusinessResult<String> ObtenirNumeroPiece(Guid dossierId, Guid exerciceId, Guid journalId)
		{
			BusinessResult<String> resultat = new BusinessResult<String>();

			var dernierNumeroPiece = this.ObtenirDernierNumeroPieceJournal(dossierId, exerciceId, journalId);
			resultat.Merge(dernierNumeroPiece);

			if (resultat.IsSuccess)
			{
				NumeroPiece numeroPieceActuel = new NumeroPiece(dernierNumeroPiece.Value);
				String valeurSuivante = numeroPieceActuel.IncrementerAutoNoPiece();
				// The cache is updated before returning, so a second entry built by this instance
				// in the same journal gets the following number instead of the same one.
				this.MettreAJourDernierNumeroPieceJournal(journalId, valeurSuivante);

				resultat.Value = valeurSuivante;
			}

			return resultat;
		}

		private BusinessResult<String> ObtenirDernierNumeroPieceJournal(Guid dossierId, Guid exerciceId, Guid journalId)
		{
			BusinessResult<String> resultat = new BusinessResult<String>();

			// The journal is read only on the first request for this journal id; later requests
			// use the cached value even if a different exercise id is passed.
			if (!this._dicoJournalDernierNumeroPiece.ContainsKey(journalId))
			{
				var journal = this._fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
				resultat.Merge(journal);

				if (resultat.IsSuccess && journal.Value != null)
				{
					// A journal whose DernierNoPiece is null or empty is seeded with "0", so the
					// first increment starts from that value.
					String dernierNumeroPiece =
						(!Lanlavik.Data.EnumerableHelper.IsNullOrEmpty(journal.Value.DernierNoPiece)) ? journal.Value.DernierNoPiece : "0";
					this._dicoJournalDernierNumeroPiece.Add(journalId, dernierNumeroPiece);
				}
			}

			if (resultat.IsSuccess)
			{
				// The cached value is returned only when the lookup succeeded; on failure the
				// result carries the provider's errors and no value.
				resultat.Value = this._dicoJournalDernierNumeroPiece[journalId];
			}

			return resultat;
		}

		/// <summary>
		/// Inserts or overwrites the cached last number for the journal; used by ObtenirNumeroPiece
		/// after each increment.
		/// </summary>
		private void MettreAJourDernierNumeroPieceJournal(Guid journalId, String numeroPiece)
		{
			if (!this._dicoJournalDernierNumeroPiece.ContainsKey(journalId))
			{
				this._dicoJournalDernierNumeroPiece.Add(journalId, numeroPiece);
			}
			else
			{
				this._dicoJournalDernierNumeroPiece[journalId] = numeroPiece;
			}
		}

		///<summary>
		/// Détermine si une écriture a au moins 2 mouvements avec des montants, ce qui indique que l'écriture est à comptabiliser.
		///</summary>
		///<remarks>
		/// Quand l'utilisateur supprime tous les mouvements des entrées libres, il reste un mouvement vide
		/// On ne veut pas que de tels relevés soient comptabilisés.
		///</remarks>
		public Boolean EstEcritureAComptabiliser(Ecriture ecriture)
		{
			// Counts the movements whose debit or credit is non-zero, treating a null amount as
			// zero. For example, movements with amounts (0, 0), (debit 50) and (credit 50) reach a
			// count of 2 on the third one, giving true. One filled movement plus one empty
			// movement gives false. A null entry, a null list, or a list with fewer than two
			// movements gives false without looping.
			int nbMouvementRenseigne = 0;
			if (ecriture != null && ecriture.ListeMouvement != null && ecriture.ListeMouvement.Count >= 2)
			{
				foreach (Mouvement mouvement in ecriture.ListeMouvement)
				{
					if (mouvement.MvtInfosBase.MontantCredit.GetValueOrDefault() != 0 || mouvement.MvtInfosBase.MontantDebit.GetValueOrDefault() != 0)
					{
						nbMouvementRenseigne++;
					}

					// Two filled movements are enough to decide, so the loop stops as soon as that
					// count is reached.
					if (nbMouvementRenseigne >= 2)
					{
						break;
					}
				}
			}

			return nbMouvementRenseigne >= 2;
		}

		#region ControlerComptabilisationReleve private methods

		/// <summary>
		/// Loads all exercises of the dossier once, then checks each statement that has a date. For
		/// each one it finds the matching exercise, checks that exercise's period visa once, then
		/// checks the journal closing date. It stops at the first failure. Statements without a
		/// date are skipped, and a null exercise list ends the check with only the provider's
		/// result.
		/// </summary>
		private BusinessResult ControlerCoherenceExerciceEtJnx(Guid dossierId, List<ReleveCaisse> listeReleve, List<Caisse> listeCaisses, List<Coffre> listeCoffres, ContexteAppel contexteAppel)
		{
			BusinessResult br = new BusinessResult();

			BusinessResult<List<Exercice>> lstRetour = _fournisseur.DonnerExercices(dossierId);
			br.Merge(lstRetour);
			
			// Ids of exercises whose period visa check already passed, so the period is fetched
			// once per exercise even when many statements fall into it.
			List<Guid> listeExosVerifies = new List<Guid>();
			if (lstRetour.Value == null) return br;
			foreach (ReleveCaisse item in listeReleve.Where(releve => releve.DateReleve != null))
			{
				if (!br.IsSuccess) break;

				BusinessResult<Exercice> retExo = ObtenirExerciceReleve(lstRetour.Value, item, contexteAppel);
				br.Merge(retExo);
				if (!br.IsSuccess) break;
				// ObtenirExerciceReleve adds an error when no exercise matches, so the break above
				// fires first. This guard keeps the Id accesses below from dereferencing null.
				if (retExo.Value == null) break;

				// REGLE: L'écriture doit se trouver dans un exercice non visé dont la date est compris entre la date début et date de fin de l'exercice.
				if (!listeExosVerifies.Contains(retExo.Value.Id))
				{
					br.Merge(ControlerPeriodeExercice(dossierId, retExo.Value.Id, contexteAppel));
					// An exercise is recorded only after its check passes; a failing check has
					// already stopped the loop through the IsSuccess test on the next pass.
					if (br.IsSuccess) listeExosVerifies.Add(retExo.Value.Id);
				}

				// REGLE: Le journal doit être trouvé et sa date de cloture doit être antérieure à la date de l'écriture.
				if (br.IsSuccess)
				{
					br.Merge(ControlerCoherenceJournal(dossierId, retExo.Value, item, listeCaisses, listeCoffres, contexteAppel));
				}
			}

			return br;
		}

		/// <summary>
		/// Picks the first exercise whose DtDeb–DtFin range contains the statement date according
		/// to IsBetween. It adds an error when none matches or the match is not Ouvert, using the
		/// unposting or posting message key depending on contexteAppel. A closed exercise is still
		/// returned as Value alongside the error.
		/// </summary>
		private static BusinessResult<Exercice> ObtenirExerciceReleve(List<Exercice> listeExos, ReleveCaisse releveCaisse, ContexteAppel contexteAppel)
		{
			BusinessResult<Exercice> br = new BusinessResult<Exercice>();

            // DateReleve.Value is read without a check because the only caller filters out
            // statements without a date.
            br.Value = listeExos.FirstOrDefault(exo => releveCaisse.DateReleve.Value.IsBetween(exo.DtDeb, exo.DtFin));

            if (br.Value == null || br.Value.EtatExerciceId != EtatExercice.Ouvert)
            {
                if (contexteAppel == ContexteAppel.Decomptabilisation)
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurDecompExerciceClos");
                }
                else
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCompExerciceClos");
                }
            }

			return br;
		}

		/// <summary>
		/// Finds the statement's journal through the register whose CaisseId and DossierId match
		/// the statement. Failing that, it looks for a safe whose CoffreId equals the statement's
		/// CaisseId, since a safe statement stores the safe id there. When neither is found, or the
		/// journal id is null or empty, no check runs and the result is a success.
		/// </summary>
		public BusinessResult ControlerCoherenceJournal(Guid dossierId, Exercice exercice, ReleveCaisse item, List<Caisse> listeCaisses, List<Coffre> listeCoffres, ContexteAppel contexteAppel)
		{
			BusinessResult br = new BusinessResult();

            Guid? jnlCaisseId = null;
            Caisse caisse = listeCaisses.FirstOrDefault(cais => cais.CaisseId.IsEqual(item.CaisseId) && cais.DossierId.IsEqual(item.DossierId));
            if (caisse != null)
            {
                jnlCaisseId = caisse.JnlAssocieId;
            }
            else
            {
                Coffre coffre = listeCoffres.FirstOrDefault(coff => coff.CoffreId.IsEqual(item.CaisseId) && coff.DossierId.IsEqual(item.DossierId));
                if (coffre != null)
                {
                    jnlCaisseId = coffre.JnlAssocieId;
                }
            }

            if (br.IsSuccess && !jnlCaisseId.IsNullOrEmpty())
            {
                // DateReleve.Value is read unchecked, so callers must pass a statement that has a
                // date.
                br.Merge(ControlerDateArreteJounal(item.DateReleve.Value, dossierId, exercice.Id, jnlCaisseId.Value, contexteAppel));
            }

			return br;
		}

		/// <summary>
		/// Rejects an exercise whose period carries a visa in any state other than NonVise or
		/// Verifie. A missing period or missing visa passes. The message key depends on whether the
		/// call is for unposting.
		/// </summary>
		private BusinessResult ControlerPeriodeExercice(Guid dossierId, Guid exerciceId, ContexteAppel contexteAppel)
		{
			BusinessResult br = new BusinessResult();

			var retPeriode = _fournisseur.DonnerPeriodeExercice(dossierId, exerciceId);
			br.Merge(retPeriode);
			if (retPeriode.Value != null && retPeriode.Value.PerioVisa != null && retPeriode.Value.PerioVisa.EtatVisaId != EtatVisa.NonVise && retPeriode.Value.PerioVisa.EtatVisaId != EtatVisa.Verifie)
			{
                if (contexteAppel == ContexteAppel.Decomptabilisation)
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurDecompExerciceVise");
                }
                else
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCompExerciceVise");
                }
			}

			return br;
		}

		/// <summary>
		/// Adds an error when the statement date is not later than the journal's DateCloture
		/// according to IsGreaterThan. For example, with closing on 31 March, a statement of 15
		/// March fails, and the closing date is formatted with ToShortDateString as the message
		/// argument. A journal the provider does not return passes without error.
		/// </summary>
		private BusinessResult ControlerDateArreteJounal(DateTime dateReleve, Guid dossierId, Guid exerciceId, Guid journalId, ContexteAppel contexteAppel)
		{
			BusinessResult br = new BusinessResult();

			var retJournal = _fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
			br.Merge(retJournal);
			if (retJournal.Value != null && !dateReleve.IsGreaterThan(retJournal.Value.DateCloture))
			{
                if (contexteAppel == ContexteAppel.Decomptabilisation)
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurDecompJnlArrete", retJournal.Value.DateCloture.ToShortDateString());
                }
                else
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCompJnlArrete", retJournal.Value.DateCloture.ToShortDateString());
                }
            }

			return br;
		}
		#endregion

		#region Création Ecriture

		///<summary>
		/// Créé une écriture à partir des données d'un relevé de caisse
		///</summary>
		public BusinessResult<Ecriture> CreerEcritureReleveCaisse(
			ReleveCaisse releveCaisse,
			Caisse caisse,
			Coffre coffreAssocie,
			List<CategorieVenteCaisse> listeCategorieVenteCaisses,
			IList<CreditClientCaisse> listeCreditClientCaisse,
			IList<ModeReglementCaisse> listeModeReglementsCaisse,
			IList<CategorieGeneraleCaisse> listeDepenseApportSortie,
			String codeCollaCreation,
			Dossier dossier)
		{
			// Register variant: estCaisse is true, the register's linked safe is passed, and there
			// is no list of registers linked to a safe.
			return CreerEcritureReleveCaisseCoffre(releveCaisse,
													  caisse,
													  coffreAssocie,
													  listeCategorieVenteCaisses,
													  listeCreditClientCaisse,
													  listeModeReglementsCaisse,
													  listeDepenseApportSortie,
													  codeCollaCreation,
													  true, null, dossier);
		}

		///<summary>
		/// Créé une écriture à partir des données d'un relevé de caisse
		///</summary>
		public BusinessResult<Ecriture> CreerEcritureReleveCoffre(
			ReleveCaisse releveCaisse,
			Coffre coffre,
			List<CategorieVenteCaisse> listeCategorieVenteCaisses,
			IList<ModeReglementCaisse> listeModeReglementsCaisse,
			IList<CategorieGeneraleCaisse> listeDepenseApportSortie,
			String codeCollaCreation,
			IList<Caisse> listeCaissesLieesAuCoffre,
			Dossier dossier)
		{
			// Safe variant: the safe itself is the CaisseBase, with no associated safe and no
			// client credit list. estCaisse is false, so client, settlement and gap movements are
			// skipped and transfers with the linked registers are used instead.
			return CreerEcritureReleveCaisseCoffre(releveCaisse,
												   coffre,
												   null,
												   listeCategorieVenteCaisses,
												   null,
												   listeModeReglementsCaisse,
												   listeDepenseApportSortie,
												   codeCollaCreation,
												   false, listeCaissesLieesAuCoffre, dossier);
		}

		/// <summary>
		/// Loads the cash preferences once per instance and returns them, possibly null. While they
		/// remain null, each call adds a DonneeIntrouvable error to br, so callers check
		/// br.IsSuccess before using the result.
		/// </summary>
		private CO_PrefComptaCollaboratif ChargerPreferenceCaisse(BusinessResult br, Guid dossierId)
		{
			if (_preferenceCaisse == null)
			{
				var retPreference = _fournisseur.ChargerSynthesePreferenceCaisse(dossierId);
				br.Merge(retPreference);
				_preferenceCaisse = retPreference.Value;
			}

			if (_preferenceCaisse == null)
			{
				br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurPreferenceCaisseNonTrouve");
			}
			return _preferenceCaisse;
		}

		/// <summary>
		/// Returns the account, or null. A null or empty id and an account the provider does not
		/// return both add ErreurCompteNonTrouve. A provider failure returns null with only the
		/// provider's errors merged.
		/// </summary>
		private Compte ChargerCompte(BusinessResult br, Guid dossierId, Guid exerciceId, Guid? compteId)
		{
			if (!compteId.IsNullOrEmpty())
			{
				var retCompte = _fournisseur.DonnerCompte(dossierId, compteId.Value, exerciceId);
				br.Merge(retCompte);
				if (!br.IsSuccess) return null;
				if (retCompte.Value == null)
				{
					br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCompteNonTrouve", compteId.ToString());
					return null;
				}
				return retCompte.Value;
			}
			else
			{
				br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCompteNonTrouve", compteId.ToString());
				return null;
			}
		}

		/// <summary>
		/// Charge un id de compte à l'état non visé
		/// </summary>
		/// <param name="br">Contexte du chargement</param>
		/// <param name="dossierId">Id du dossier</param>
		/// <param name="numeroCompte">Numéro du compte à rechercher</param>
		/// <param name="exerciceId">Id de l'exercice où chercher le compte</param>
		/// <param name="tailleNoCompte">Taille des numéro du plan comptables du dossier en edition</param>
		/// <returns>L'id du compte et <c>NULL</c> si la méthode en retrouve pas le numéro de compte</returns>
		private Guid? ChargerCompteId(BusinessResult br, Guid dossierId, String numeroCompte, Guid exerciceId, short tailleNoCompte)
		{
			if (!String.IsNullOrEmpty(numeroCompte))
			{
				var retCompte = _fournisseur.DonnerCompteId(dossierId, numeroCompte, exerciceId, tailleNoCompte);
				br.Merge(retCompte);
				if (!br.IsSuccess) return null;
				if (retCompte.Value == null)
				{
					br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCompteNonTrouve", numeroCompte);
					return null;
				}
				return retCompte.Value;
			}
			else
			{
				br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCompteNonTrouve", numeroCompte);
				return null;
			}
		}

		///<summary>
		/// Retourne si la devise est la devise de travail
		///</summary>
		private Boolean EstDeviseDeTravail(String codeDevise, BusinessResult br)
		{
			// The working currency is fetched on first use and cached in _codeDeviseDeTravail.
			if (_codeDeviseDeTravail == null)
			{
				var retrieveResult = _fournisseur.ChargerDevisesParDefaut();
				br.Merge(retrieveResult);
				if (retrieveResult.Value != null)
				{
					_codeDeviseDeTravail = retrieveResult.Value.Id;
				}
			}

			// A mode of payment with no currency code is treated as using the working currency.
			if (String.IsNullOrEmpty(codeDevise))
			{
				return true;
			}

			// Ordinal comparison. When the working currency could not be loaded, every non-empty
			// code compares as foreign.
			return String.Equals(codeDevise, _codeDeviseDeTravail);
		}

		/// <summary>
		/// Returns the VAT code, or null. Missing data adds ErreurTVANonTrouve with the id; a
		/// provider failure returns null with the provider's errors only.
		/// </summary>
		private TVA ChargerTVA(BusinessResult br, Guid dossierId, Guid exerciceId, Guid tvaId)
		{
			var retTVA = _fournisseur.DonnerTVA(dossierId, tvaId, exerciceId);
			br.Merge(retTVA);
			if (!br.IsSuccess) return null;
			if (retTVA.Value == null)
			{
				br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurTVANonTrouve", tvaId.ToString());
				return null;
			}

			return retTVA.Value;
		}

		/// <summary>
		/// Charge un objet et ajoute une référence en cas d'objet signalé comme manquant
		/// </summary>
		/// <typeparam name="T">Type de l'objet à charger</typeparam>
		/// <param name="methodeChargement">Méthode de chargement de l'objet T</param>
		/// <param name="messageId">Message d'erreur à émettre en cas d'élément manquant</param>
		/// <param name="args">Paramètres de traduction (aucun si vide)</param>
		/// <returns>Référence sur l'objet T ou <c>NULL</c> si l'objet demandé n'est pas trouvable</returns>
		public static BusinessResult<T> Charger<T>(Func<BusinessResult<T>> methodeChargement, String messageId, params Object [] args)
		{
			// Runs the loader and adds the given error only when it yields no value; any errors
			// the loader already reported stay in the returned result.
			var result = methodeChargement();
			if (result.Value == null)
			{
				result.AddError(COBusinessErrorKinds.DonneeIncorrecte, messageId, args);
			}

			return result;
		}
		#endregion

		#region creer Ecritures ... (mouvements)

		#region CreerEcritureReleveCaisseCoffre
		/// <summary>
		/// Builds the whole entry. It requires a statement date, then loads the exercise for that
		/// date, the journal attached to the register or safe, and the exercise period, and returns
		/// early if any of these fails. It then writes the header and appends movement groups in
		/// order: transfers, sales, external flows, client credits, settlements, gaps, bank
		/// remittances, safe remittances, and safe-to-register transfers. Each group runs only
		/// while br is a success. The entry is returned in Value even when errors were recorded.
		/// </summary>
		private BusinessResult<Ecriture> CreerEcritureReleveCaisseCoffre(
			ReleveCaisse releveCaisse,
			CaisseBase caisseBase,
			Coffre coffreAssocie,
			List<CategorieVenteCaisse> listeCategorieVente, 
			IList<CreditClientCaisse> listeCreditClientCaisse,
			IList<ModeReglementCaisse> listeModeReglementsCaisse,
			IList<CategorieGeneraleCaisse> listeDepenseApportSortie,
			String codeCollaCreation,
			Boolean estCaisse, IList<Caisse> listeCaissesLieesAuCoffre,
			Dossier dossier)
		{
			BusinessResult<Ecriture> br = new BusinessResult<Ecriture>();

			// The date drives the exercise lookup and becomes the header's DatePiece, so nothing
			// can be built without it.
			if (releveCaisse.DateReleve.HasValue == false)
			{
				br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurDateReleveNonRenseignee");
				return br;
			}

			// The exercise comes from DonnerExerciceSuivantDate; when none is returned, the
			// closed-exercise message is reported with the statement date.
			var retExercice = Charger(() => _fournisseur.DonnerExerciceSuivantDate(releveCaisse.DossierId, releveCaisse.DateReleve.Value),
				"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCompExerciceClos", releveCaisse.DateReleve.Value.ToShortDateString());
			br.Merge(retExercice);

			if (!br.IsSuccess)
			{
				return br;
			}
			Guid exerciceId = retExercice.Value.Id;

			// A null JnlAssocieId is passed to the provider as an empty Guid; a missing journal is
			// reported with the id's text.
			var retJnl = Charger(() => _fournisseur.DonnerJournal(releveCaisse.DossierId, exerciceId, caisseBase.JnlAssocieId.GetValueOrDefault()),
				"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurJournalNonTrouve", caisseBase.JnlAssocieId.ToString());
			br.Merge(retJnl);

			if (!br.IsSuccess)
			{
				return br;
			}
			Journal journal = retJnl.Value;

			var retPeriode = Charger(() => _fournisseur.DonnerPeriodeExercice(dossier.Id, exerciceId),
				"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurPeriodeNonTrouvee");
			br.Merge(retPeriode);

			if (!br.IsSuccess)
			{
				return br;
			}

			//Création de l'écriture
			Ecriture ecriture = new Ecriture();

			// The journal's counterpart account is the cash account used for every cash-side line
			// below.
			Guid? cpteCaisse = null;
			if (!journal.CptContrepartieId.IsNullOrEmpty())
			{
				cpteCaisse = journal.CptContrepartieId.Value;
			}
			else
			{
				// Without that account br fails. The header is still built, but every later step
				// guarded by br.IsSuccess is skipped, so the returned entry has no movements.
				br.AddError(COBusinessErrorKinds.DonneeIncorrecte,
					"Il n'y a pas de compte de renseigné sur le journal ",
					journal.Code);
			}

			// Lecture de la taille des comptes dans les paramètres généraux du dossier
			short longueurCompte = (short)dossier.DossierParam.LongueurCompte;

			// The header must exist before any movement is created, because InitialiserMouvement
			// reads the entry's period, exercise, id and movement list.
			br.Merge(CreerEnteteEcriture(releveCaisse, caisseBase, codeCollaCreation, journal, cpteCaisse, ecriture, exerciceId, retPeriode.Value.Id));

			if (br.IsSuccess)
			{
				if (estCaisse)
				{
					// A register statement starts with transfers received from its safe, followed
					// by one line per sales category. A safe statement starts instead with
					// deposits received from its linked registers.
					br.Merge(this.CreerMouvementApport(releveCaisse, ecriture, coffreAssocie, exerciceId, cpteCaisse, listeCategorieVente));
				}
				else
				{
					br.Merge(this.CreerMouvementApportVersCoffrePourCoffre(releveCaisse, ecriture, caisseBase, exerciceId, cpteCaisse, listeCaissesLieesAuCoffre));
				}
			}

			//Cumul pour automatiser l'écart entre les règlements et les ventes.
			CumulInfosEcritures cumulInfosEcri = new CumulInfosEcritures();

			//Création des mouvements d'apport et de sortie de la caisse
			if (br.IsSuccess)
			{
				// External contributions, withdrawals and expenses are posted only when categories
				// are configured, the statement has such lines, and the cash account is known.
				if (listeDepenseApportSortie != null && listeDepenseApportSortie.Count > 0)
				{
					if (releveCaisse.ListeReleveDepenseApportSortie != null && releveCaisse.ListeReleveDepenseApportSortie.Count > 0)
					{
						if (cpteCaisse != null)
						{   
                            br.Merge(CreerMouvementsExternes(releveCaisse, ecriture, listeDepenseApportSortie, caisseBase, cpteCaisse.Value, exerciceId));
						}
					}
				}
			}

			//Gestion des crédits des clients + écart de caisse
			CO_PrefComptaCollaboratif preference = null;
            // The preference is loaded only for registers. For a safe it stays null, which is safe
            // only because the credit, settlement and gap steps below are also register-only.
            if (br.IsSuccess & estCaisse)
            {
                preference = ChargerPreferenceCaisse(br, releveCaisse.DossierId);
            }
			if (br.IsSuccess & estCaisse)
			{
				// Client credits must be posted before settlements, because
				// CreerMouvementReglements reads the cumulative totals this step fills.
				br.Merge(CreerMouvementsCreditAvanceRembtClient(releveCaisse, ecriture, exerciceId, listeCreditClientCaisse, cumulInfosEcri, preference, longueurCompte));
			}

			//Création des mouvements des règlements
			if (br.IsSuccess & estCaisse)
			{
				br.Merge(CreerMouvementReglements(releveCaisse, ecriture, cumulInfosEcri, cpteCaisse));
			}

			//Création des écarts de règlements
			if (br.IsSuccess & estCaisse)
			{
				// Gap lines use the gap accounts from the preference, resolved by number with the
				// dossier's account length.
				br.Merge(CreerMouvementEcartReglement(releveCaisse, ecriture, caisseBase, preference, exerciceId, longueurCompte));
			}

			if (br.IsSuccess)
			{
				// Bank remittances apply to both registers and safes.
				br.Merge(CreerMouvementsRemiseBanque(releveCaisse, ecriture, caisseBase, exerciceId, listeModeReglementsCaisse, cpteCaisse));
			}

			if (br.IsSuccess & estCaisse)
			{
				br.Merge(CreerMouvementRemiseCoffre(releveCaisse, ecriture, caisseBase, coffreAssocie, exerciceId, listeModeReglementsCaisse, cpteCaisse));
			}

			if (br.IsSuccess && !estCaisse)
			{
				// Only a safe statement posts what it sends to its linked registers.
				br.Merge(this.CreerMouvementApportVersCaissesPourCoffre(releveCaisse, ecriture, caisseBase, exerciceId, cpteCaisse, listeCaissesLieesAuCoffre));
			}

			// The entry is returned even when br holds errors; callers must check the result
			// before using it.
			br.Value = ecriture;

			return br;
		}

		/// <summary>
		/// Runs contributions, withdrawals, then expenses, each only if the previous stage
		/// succeeded; each stage adds its own cash counterpart line.
		/// </summary>
		private BusinessResult CreerMouvementsExternes(ReleveCaisse releveCaisse, Ecriture ecriture,
			IList<CategorieGeneraleCaisse> listeDepenseApportSortie, CaisseBase caisse, Guid cpteCaisse, Guid exerciceId)
		{
			BusinessResult br = new BusinessResult();

			br.Merge(CreerMouvementsApportsExternes(releveCaisse, ecriture, listeDepenseApportSortie, caisse, cpteCaisse, exerciceId));
			if (br.IsSuccess)
			{
				br.Merge(CreerMouvementsSortiesExternes(releveCaisse, ecriture, listeDepenseApportSortie, caisse, cpteCaisse));
			}
			if (br.IsSuccess)
			{
				br.Merge(this.CreerMouvementsDepensesExternes(releveCaisse, ecriture, listeDepenseApportSortie, caisse, cpteCaisse, exerciceId));
			}

			return br;
		}

		/// <summary>
		/// Only one of the two applies, since the negative branch needs Ecart &lt; 0 and the
		/// positive one Ecart &gt; 0; a zero or null gap posts nothing.
		/// </summary>
		private BusinessResult CreerMouvementEcartReglement(ReleveCaisse releveCaisse, Ecriture ecriture,
			CaisseBase caisseBase, CO_PrefComptaCollaboratif preference, Guid exerciceId, short longueurCompte)
		{
            BusinessResult br = new BusinessResult();

			br.Merge(CreerMouvementEcartReglementNegatif(releveCaisse, ecriture, caisseBase, preference, exerciceId, longueurCompte));
			if (br.IsSuccess)
			{
				br.Merge(CreerMouvementEcartReglementPositif(releveCaisse, ecriture, caisseBase, preference, exerciceId, longueurCompte));
			}

			return br;
		}

		private BusinessResult CreerMouvementApport(
			ReleveCaisse releveCaisse,
			Ecriture ecriture,
			Coffre coffreAssocie,
			Guid exerciceId,
			Guid? cpteCaisse,
			List<CategorieVenteCaisse> listeCategorieVente)
		{
            BusinessResult br = new BusinessResult();

			// Transfers from the safe come first, then sales lines, which stop being built as soon
			// as the transfer step fails.
			br.Merge(CreerMouvementApportCoffreCaisse(releveCaisse, ecriture, coffreAssocie, exerciceId, cpteCaisse));

			if (br.IsSuccess)
			{
				br.Merge(CreerMouvementsCategorieVente(releveCaisse, ecriture, listeCategorieVente, exerciceId));
			}

			return br;
		}

		/// <summary>
		/// Posts expenses of type Depense with a non-zero HT amount. Each expense debits its
		/// category account with HT. VAT is grouped by (TVAId, rate) into debit lines appended at
		/// the end. One cash credit line carries the total. For example, expenses of 100 HT + 20
		/// VAT and 50 HT + 10 VAT on the same code and rate give debits 100 and 50, a VAT debit of
		/// 30, and a cash credit of 180.
		/// </summary>
		private BusinessResult CreerMouvementsDepensesExternes(ReleveCaisse releveCaisse, Ecriture ecriture, IList<CategorieGeneraleCaisse> listeCategorieGenerale, CaisseBase caisse, Guid compteCaisse, Guid exerciceId)
		{
			BusinessResult br = new BusinessResult();

			// The cash counterpart is prepared up front but added only on the first valid expense,
			// so a statement with no expense gets no empty cash line.
			Mouvement mvtContrepartie = InitialiserMouvementAvecRessourceFormatee(compteCaisse, ecriture,
				"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtDepenseExterne", caisse.Libelle);
			// Starting at 0 matters because adding to a null decimal? stays null.
			mvtContrepartie.MvtInfosBase.MontantCredit = 0;
			bool creationMouvementContrepartie = false;

			List<Mouvement> listeMvtCumulTVA = new List<Mouvement>();
			foreach (ReleveDepenseApportSortie item in releveCaisse.ListeReleveDepenseApportSortie.Where(releve => releve.TypeCategorieCaisseId == TypeCategorieCaisse.Depense && releve.MontantHT.HasValue && releve.MontantHT.Value != 0).ToList())
			{
				CategorieGeneraleCaisse categorie = listeCategorieGenerale.FirstOrDefault(dep => dep.Id.IsEqual(item.CategorieGeneraleCaisseId));
				// An unknown category stops the loop with an error; lines built before it stay in
				// the entry.
				if (categorie == null)
				{
					br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCategGeneraleNonTrouvee");
					break;
				}
				if (creationMouvementContrepartie == false)
				{
					ecriture.ListeMouvement.Add(mvtContrepartie);
					creationMouvementContrepartie = true;
				}

				// Vérification que le compte est bien renseigné
				if (!categorie.CompteId.HasValue)
				{
					break;
				}

				Mouvement mouvement = InitialiserMouvementAvecFormat(categorie.CompteId.Value, ecriture,
					"{0}", (String.IsNullOrEmpty(item.Libelle)) ? categorie.Libelle : item.Libelle);
				mouvement.MvtInfosBase.MontantDebit = item.MontantHT.Value;

				// VAT is attached only when the category has a VAT code that the provider returns
				// for this exercise.
				if (!categorie.TVAId.IsNullOrEmpty())
				{
					var tvaV1 = ChargerTVA(br, releveCaisse.DossierId, exerciceId, categorie.TVAId.Value);
					if (br.IsSuccess && tvaV1 != null)
					{
						mouvement.MvtInfosTVA.TVAId = categorie.TVAId.Value;
						mouvement.MvtInfosTVA.TauxTVA = item.TauxTVA;
						GererMvtTvaCumulePourMouvementsDepensesExternes(br, releveCaisse.DossierId, exerciceId, listeMvtCumulTVA, mouvement, ecriture, tvaV1, item.MontantTVA);
					}
				}
				ecriture.ListeMouvement.Add(mouvement);

				// Each HT debit is mirrored in the cash credit so the group balances.
				mvtContrepartie.MvtInfosBase.MontantCredit = mvtContrepartie.MvtInfosBase.MontantCredit + mouvement.MvtInfosBase.MontantDebit;
			}

			// Cumulated VAT lines follow all expense lines and are renumbered from the current
			// count. Their debits are also added to the cash credit so the group still balances.
			if (br.IsSuccess && listeMvtCumulTVA.Count > 0)
			{
				int nbOrdre = ecriture.ListeMouvement.Count;
				foreach (Mouvement mouvement in listeMvtCumulTVA)
				{
					mvtContrepartie.MvtInfosBase.MontantCredit = mvtContrepartie.MvtInfosBase.MontantCredit + mouvement.MvtInfosBase.MontantDebit;
					nbOrdre++;
					mouvement.MvtInfosBase.NoOrdre = nbOrdre;
					ecriture.ListeMouvement.Add(mouvement);
				}
			}

			return br;
		}

		private void GererMvtTvaCumulePourMouvementsDepensesExternes(BusinessResult br, Guid dossierId, Guid exerciceId, List<Mouvement> listeMvtCumulTVA, Mouvement mvt, Ecriture ecriture, TVA tvaV1, Decimal? montantTVA)
		{
			// Finds or creates the cumulated VAT line for this movement's VAT id and rate, then
			// adds the expense's VAT amount to its debit. The line's account comes from
			// TVARules.DonnerCompteTVAId for the exercise. A new line is kept only if that account
			// loads. A non-null VAT amount with no line available adds ErreurTVANonTrouve; a null
			// amount changes nothing.
			var mvtTVA = listeMvtCumulTVA.FirstOrDefault(mvtTVA2 => object.Equals(mvtTVA2.MvtInfosTVA.TVAId, mvt.MvtInfosTVA.TVAId) && mvtTVA2.MvtInfosTVA.TauxTVA == mvt.MvtInfosTVA.TauxTVA);
			Guid compteTvaId = TVARules.DonnerCompteTVAId(tvaV1.ListeTvaExo, exerciceId);
			if (mvtTVA == null && !compteTvaId.IsNullOrEmpty())
			{
				mvtTVA = InitialiserMouvementAvecRessourceFormatee(compteTvaId, ecriture,
					"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtTvaSurDepenses");
				var compte = ChargerCompte(br, dossierId, exerciceId, compteTvaId);
				if (br.IsSuccess && compte != null)
				{
					mvtTVA.MvtInfosTVA.TVAId = mvt.MvtInfosTVA.TVAId;
					mvtTVA.MvtInfosTVA.TauxTVA = mvt.MvtInfosTVA.TauxTVA;
					// Debit starts at 0 so the additions below do not stay null.
					mvtTVA.MvtInfosBase.MontantDebit = 0;
					listeMvtCumulTVA.Add(mvtTVA);
				}
			}
			if (montantTVA != null)
			{
				if (mvtTVA != null)
				{
					mvtTVA.MvtInfosBase.MontantDebit = mvtTVA.MvtInfosBase.MontantDebit + montantTVA.Value;
				}
				else
				{
					br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurTVANonTrouve", compteTvaId);
				}
			}
		}

		/// <summary>
		/// Posts withdrawals of type Sortie with a non-zero TTC amount. Each one debits its
		/// category account, and a cash credit line created on the first withdrawal carries the
		/// total. An unknown category adds an error but the loop goes on. A category without an
		/// account ends the loop silently.
		/// </summary>
		private static BusinessResult CreerMouvementsSortiesExternes(ReleveCaisse releveCaisse, Ecriture ecriture, IList<CategorieGeneraleCaisse> listeCategorieGenerale, CaisseBase caisse, Guid compteCaisse)
		{
			BusinessResult br = new BusinessResult();

			if (listeCategorieGenerale != null && listeCategorieGenerale.Count > 0)
			{
				if (releveCaisse.ListeReleveDepenseApportSortie != null && releveCaisse.ListeReleveDepenseApportSortie.Count > 0)
				{
					Mouvement mvtContrepartie = null;
					foreach (ReleveDepenseApportSortie item in releveCaisse.ListeReleveDepenseApportSortie)
					{
						if (item.TypeCategorieCaisseId == TypeCategorieCaisse.Sortie)
						{
							if (item.MontantTTC.HasValue)
							{
								if (item.MontantTTC.Value != 0)
								{
									CategorieGeneraleCaisse categorie = listeCategorieGenerale.FirstOrDefault(dep => dep.Id.IsEqual(item.CategorieGeneraleCaisseId));
									if (categorie != null)
									{
										if (mvtContrepartie == null)
										{
											mvtContrepartie = InitialiserMouvementAvecRessourceFormatee(compteCaisse, ecriture,
												"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtSortiesExterne", caisse.Libelle);
											mvtContrepartie.MvtInfosBase.MontantCredit = 0;
											ecriture.ListeMouvement.Add(mvtContrepartie);
										}
										// The counterpart may already be in the entry with the
										// amounts of earlier withdrawals when this break is
										// reached.
										if (categorie.CompteId.IsNullOrEmpty())
										{
											break;
										}
										CreerUnMouvementSortieExterne(ecriture, mvtContrepartie, item, categorie);
									}
									else
									{
										br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCategGeneraleNonTrouvee");
									}
								}
							}
						}
					}
				}
			}

			return br;
		}

		/// <summary>
		/// Debits the category account with the TTC amount and adds it to the counterpart's credit.
		/// Callers ensure CompteId has a value.
		/// </summary>
		private static void CreerUnMouvementSortieExterne(Ecriture ecriture, Mouvement mvtContrepartie, ReleveDepenseApportSortie sortie, CategorieGeneraleCaisse categorie)
		{
			Mouvement mouvement = InitialiserMouvementAvecFormat(categorie.CompteId.Value, ecriture,
				"{0}", (String.IsNullOrEmpty(sortie.Libelle)) ? categorie.Libelle : sortie.Libelle);
			mouvement.MvtInfosBase.MontantDebit = sortie.MontantTTC.Value;
			ecriture.ListeMouvement.Add(mouvement);

			mvtContrepartie.MvtInfosBase.MontantCredit = mvtContrepartie.MvtInfosBase.MontantCredit + mouvement.MvtInfosBase.MontantDebit;
		}

		/// <summary>
		/// Mirror of the withdrawals for lines of type Apport with a non-zero TTC amount. Each
		/// contribution credits its category account, and a cash debit line created on the first
		/// one carries the total. An unknown category adds an error and the loop continues. A
		/// category account that is missing or cannot be loaded stops the loop.
		/// </summary>
		private BusinessResult CreerMouvementsApportsExternes(ReleveCaisse releveCaisse, Ecriture ecriture, IList<CategorieGeneraleCaisse> listeCategorieGenerale, CaisseBase caisse, Guid compteCaisse, Guid exerciceId)
		{
			BusinessResult br = new BusinessResult();

			if (listeCategorieGenerale != null && listeCategorieGenerale.Count > 0)
			{
				if (releveCaisse.ListeReleveDepenseApportSortie != null && releveCaisse.ListeReleveDepenseApportSortie.Count > 0)
				{
					Mouvement mvtContrepartie = null;
					foreach (ReleveDepenseApportSortie item in releveCaisse.ListeReleveDepenseApportSortie)
					{
						if (item.TypeCategorieCaisseId == TypeCategorieCaisse.Apport)
						{
							if (item.MontantTTC.HasValue)
							{
								if (item.MontantTTC.Value != 0)
								{
									CategorieGeneraleCaisse categorie = listeCategorieGenerale.FirstOrDefault(dep => dep.Id.IsEqual(item.CategorieGeneraleCaisseId));
									if (categorie != null)
									{
										if (mvtContrepartie == null)
										{
											mvtContrepartie = InitialiserMouvementAvecRessourceFormatee(compteCaisse, ecriture,
												"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtApportsExterne", caisse.Libelle);
											mvtContrepartie.MvtInfosBase.MontantDebit = 0;
											ecriture.ListeMouvement.Add(mvtContrepartie);
										}

										// The loaded account is discarded; the call is made only
										// to report a missing or unknown category account through
										// br.
										ChargerCompte(br, releveCaisse.DossierId, exerciceId, categorie.CompteId);
										if (!br.IsSuccess)
										{
											break;
										}
										CreerUnMouvementApportsExternes(ecriture, mvtContrepartie, item, categorie);
									}
									else
									{
										br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCategGeneraleNonTrouvee");
									}
								}
							}
						}
					}
				}
			}
			return br;
		}

		/// <summary>
		/// Credits the category account with the TTC amount and adds it to the counterpart's debit.
		/// </summary>
		private static void CreerUnMouvementApportsExternes(Ecriture ecriture, Mouvement mvtContrepartie, ReleveDepenseApportSortie apport, CategorieGeneraleCaisse categorie)
		{
			Mouvement mouvement = InitialiserMouvementAvecFormat(categorie.CompteId.Value, ecriture,
				"{0}", (String.IsNullOrEmpty(apport.Libelle)) ? categorie.Libelle : apport.Libelle);
			mouvement.MvtInfosBase.MontantCredit = apport.MontantTTC.Value;
			ecriture.ListeMouvement.Add(mouvement);

			mvtContrepartie.MvtInfosBase.MontantDebit = mvtContrepartie.MvtInfosBase.MontantDebit + mouvement.MvtInfosBase.MontantCredit;
		}

		/// <summary>
		/// Takes the next piece number first and returns without touching the entry if that fails.
		/// It then sets the entry id, dossier, creator, creation time, journal, exercise, period,
		/// optional cash counterpart, piece date and number, label and provenance. The entry is
		/// marked not modifiable, with exchange rate 1, a comment taken from the gap justification
		/// when present, and an empty movement list.
		/// </summary>
		public BusinessResult CreerEnteteEcriture(ReleveCaisse releveCaisse, CaisseBase caisseBase, String codeCollaCreation, Journal journal, Guid? compteCaisse,
            Ecriture ecriture, Guid exerciceId, Guid periodeId)
		{
			// Stored into TauxChange below, so entries built here always carry a rate of 1.
			int g = 1;

			BusinessResult br = new BusinessResult();
			var retPiece = this.ObtenirNumeroPiece(releveCaisse.DossierId, exerciceId, journal.Id);

			br.Merge(retPiece);

			if (!br.IsSuccess)
			{
				return br;
			}

			ecriture.Id = Guid.NewGuid();
			ecriture.DossierId = releveCaisse.DossierId;

			ecriture.EcritureInfosComplementaire = new EcritureInfosComplementaire();
			ecriture.EcritureInfosSaisie = new EcritureInfosSaisie();
			ecriture.EcritureInfosComplementaire.CollaCreation = codeCollaCreation;

			// A null creator code is stored as an empty string.
			if (ecriture.EcritureInfosComplementaire.CollaCreation == null)
			{
				ecriture.EcritureInfosComplementaire.CollaCreation = String.Empty;
			}

			ecriture.EcritureInfosComplementaire.DateCreation = DateTime.Now;

			ecriture.EcritureInfosBase = new EcritureInfosBase();
			ecriture.EcritureInfosBase.JournalId = journal.Id;
			ecriture.EcritureInfosBase.ExerciceId = exerciceId;
			ecriture.EcritureInfosBase.PeriodeId = periodeId;

            if (compteCaisse != null)
			{
				ecriture.EcritureInfosBase.CompteContrepartieId = compteCaisse.Value;
			}

			ecriture.EcritureInfosBase.DatePiece = releveCaisse.DateReleve.Value;
			ecriture.EcritureInfosComplementaire.EstModifiable = false;
			ecriture.EcritureInfosBase.Libelle = ApplicationResources.Instance.GetString("Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleEcritureReleve", caisseBase.Libelle);
			ecriture.EcritureInfosBase.ProvenanceEcriture = ReleveCaisseEcritureRules.ProcenanceEcritureCaisse;
			ecriture.EcritureInfosBase.NoPiece = retPiece.Value;

			ecriture.EcritureInfosComplementaire.TauxChange = g;

			// Gestion du commentaire
			if (releveCaisse.Commentaire != null && !String.IsNullOrEmpty(releveCaisse.Commentaire.JustificatifEcart))
			{
				ecriture.EcritureCommentaire = new EcritureCommentaire
				{
					Commentaire = releveCaisse.Commentaire.JustificatifEcart
				};
			}

			// Movements number themselves from this list's Count, so it must be empty before the
			// first InitialiserMouvement.
			ecriture.ListeMouvement = new List<Mouvement>();

            return br;
		}

		/// <summary>
		/// A positive gap credits the account named by the preference's CompteEcartPlus, resolved
		/// by number. For example, Ecart 5 gives a credit of 5. A missing preference, empty setting
		/// or unknown account adds ErreurCompteEcartPositifNonTrouve.
		/// </summary>
		private BusinessResult CreerMouvementEcartReglementPositif(ReleveCaisse releveCaisse, Ecriture ecriture,
			CaisseBase caisseBase, CO_PrefComptaCollaboratif preference, Guid exerciceId, short longueurCompte)
		{
			BusinessResult br = new BusinessResult();

			if (releveCaisse.Ecart.HasValue)
			{
				if (releveCaisse.Ecart.Value > 0)
				{
					Guid? compteEcartId = null;
                    if (br.IsSuccess && preference != null && !String.IsNullOrEmpty(preference.CompteEcartPlus))
					{
                        compteEcartId = ChargerCompteId(br, releveCaisse.DossierId, preference.CompteEcartPlus, exerciceId, longueurCompte);
					}
					if (br.IsSuccess && !compteEcartId.IsNullOrEmpty())
					{
						Mouvement mouvement = InitialiserMouvementAvecRessourceFormatee(compteEcartId.Value,
							ecriture, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtEcartPositif", caisseBase.Libelle);
						mouvement.MvtInfosBase.MontantCredit = releveCaisse.Ecart.Value;
						ecriture.ListeMouvement.Add(mouvement);
					}
					else
					{
						br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCompteEcartPositifNonTrouve");
					}
				}
			}

			return br;
		}

		/// <summary>
		/// A negative gap debits the CompteEcartMoins account with the gap's absolute value. For
		/// example, Ecart -3.20 gives a debit of 3.20. Missing configuration adds
		/// ErreurCompteEcartNegatifNonTrouve.
		/// </summary>
		private BusinessResult CreerMouvementEcartReglementNegatif(ReleveCaisse releveCaisse, Ecriture ecriture,
			CaisseBase caisseBase, CO_PrefComptaCollaboratif preference, Guid exerciceId, short longueurCompte)
		{
			BusinessResult br = new BusinessResult();

			if (releveCaisse.Ecart.HasValue)
			{
				if (releveCaisse.Ecart.Value < 0)
				{
					Guid? compteEcartId = null;
                    if (br.IsSuccess && preference != null && !String.IsNullOrEmpty(preference.CompteEcartMoins))
					{
                        compteEcartId = ChargerCompteId(br, releveCaisse.DossierId, preference.CompteEcartMoins, exerciceId, longueurCompte);
					}
					if (br.IsSuccess && !compteEcartId.IsNullOrEmpty())
					{
						var mouvement = InitialiserMouvementAvecRessourceFormatee(compteEcartId.Value,
							ecriture, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtEcartNegatif", caisseBase.Libelle);
						mouvement.MvtInfosBase.MontantDebit = -releveCaisse.Ecart.Value;
						ecriture.ListeMouvement.Add(mouvement);
					}
					else
					{
						br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCompteEcartNegatifNonTrouve");
					}
				}
			}

			return br;
		}

		/// <summary>
		/// Requires a credit account in the preferences only when at least one of the statement's
		/// credit, advance or refund totals is non-zero. The preference itself must not be null.
		/// </summary>
		private static BusinessResult DeterminerSiCompteCreditTrouve(ReleveCaisse releveCaisse, CO_PrefComptaCollaboratif preference)
		{
			BusinessResult br = new BusinessResult();

			if ((releveCaisse.MontantCredit.HasValue && !releveCaisse.MontantCredit.Value.Equals(0))
				|| (releveCaisse.MontantAvance.HasValue && !releveCaisse.MontantAvance.Value.Equals(0))
				|| (releveCaisse.MontantRembt.HasValue && !releveCaisse.MontantRembt.Value.Equals(0)))
			{
				if (String.IsNullOrEmpty(preference.CompteCredit))
				{
					br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurCompteCreditNonTrouve");
				}
			}

			return br;
		}

		//Traitement avec un total pour l'ensemble des crédits, avance et remboursement
		private BusinessResult CreerMouvementsCreditAvanceRembtClient(ReleveCaisse releveCaisse, Ecriture ecriture,
            Guid exerciceId, IList<CreditClientCaisse> listeCreditClientCaisse, CumulInfosEcritures cumulInfosEcri,
            CO_PrefComptaCollaboratif preference, short longueurCompte)
        {
            // In summary mode, up to three lines are posted on the single credit account from the
            // preferences: credit as a debit, and refund and advance as credits. Each total is
            // copied into the cumulative totals. In detail mode, lines are built per client.
            BusinessResult br = new BusinessResult();

            // A null DetaillerCredits is treated as false, i.e. summary mode.
            if (preference.DetaillerCredits == null || preference.DetaillerCredits == false)
            {
                br.Merge(DeterminerSiCompteCreditTrouve(releveCaisse, preference));

                Guid? compteCreditId = null;
                if (br.IsSuccess && !String.IsNullOrEmpty(preference.CompteCredit))
                {
                    compteCreditId = ChargerCompteId(br, releveCaisse.DossierId, preference.CompteCredit, exerciceId, longueurCompte);
                }

                if (br.IsSuccess && !compteCreditId.IsNullOrEmpty())
                {
                    //Création mouvement sur compte client au DEBIT
                    if (releveCaisse.MontantCredit != null && releveCaisse.MontantCredit.Value != 0)
                    {
                        Mouvement mouvement2 = InitialiserMouvementAvecRessourceFormatee(compteCreditId.Value,
                            ecriture, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtClientCredit", "");
                        mouvement2.MvtInfosBase.MontantDebit = releveCaisse.MontantCredit.Value;
                        ecriture.ListeMouvement.Add(mouvement2);

                        // Assignment rather than addition, since summary mode posts at most one
                        // credit line per statement.
                        cumulInfosEcri.CumulCreditClient = releveCaisse.MontantCredit.Value;
                    }

                    //Création mouvement sur compte client au CREDIT
                    if (releveCaisse.MontantRembt != null && releveCaisse.MontantRembt.Value != 0)
                    {
                        Mouvement mouvement3 = InitialiserMouvementAvecRessourceFormatee(compteCreditId.Value,
                            ecriture, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtClientRemboursement", "");
                        mouvement3.MvtInfosBase.MontantCredit = releveCaisse.MontantRembt.Value;
                        ecriture.ListeMouvement.Add(mouvement3);

                        cumulInfosEcri.CumulRemboursementClient = releveCaisse.MontantRembt.Value;
                    }

                    //Création mouvement sur compte client Avance au CREDIT
                    if (releveCaisse.MontantAvance != null && releveCaisse.MontantAvance.Value != 0)
                    {
                        Mouvement mouvement4 = InitialiserMouvementAvecRessourceFormatee(compteCreditId.Value,
                            ecriture, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtClientAvance", "");
                        mouvement4.MvtInfosBase.MontantCredit = releveCaisse.MontantAvance.Value;
                        ecriture.ListeMouvement.Add(mouvement4);

                        cumulInfosEcri.CumulAvanceClient = releveCaisse.MontantAvance.Value;
                    }
                }
            }
            else //traîtement qui éclate ligne par ligne pour les crédits, avance et remboursement
            {
                // The detail path adds its errors straight into this br, so they come back through
                // the return below.
                CreerMouvementsCreditClientDetailles(releveCaisse, ecriture, listeCreditClientCaisse, cumulInfosEcri,
                    br, preference, exerciceId, longueurCompte);
            }
            return br;
        }

		/// <summary>
		/// For each client line that has a MouvementCreditCaisse, it uses the line's own account or
		/// falls back to the preference's credit account. It builds credit debits, refund credits
		/// and advance credits into three lists, then appends them in that order and adds each
		/// amount to the cumulative totals. For example, clients with credits of 30 and 20 give two
		/// debit lines and CumulCreditClient 50.
		/// </summary>
		private void CreerMouvementsCreditClientDetailles(ReleveCaisse releveCaisse, Ecriture ecriture,
            IList<CreditClientCaisse> listeCreditClientCaisse, CumulInfosEcritures cumulInfosEcri, BusinessResult br,
			CO_PrefComptaCollaboratif preference, Guid exerciceId, short longueurCompte)
		{
			if (listeCreditClientCaisse == null)
			{
				return;
			}

			List<Mouvement> listeMouvementsAvances = new List<Mouvement>();
			List<Mouvement> listeMouvementsRemboursements = new List<Mouvement>();
			List<Mouvement> listeMouvementsCredits = new List<Mouvement>();

            foreach (CreditClientCaisse item in listeCreditClientCaisse.Where(cr => cr.MouvementCreditCaisse != null))
			{
                Guid? compteCreditId = null;
                // The fallback account is resolved again for every client line without an account.
                if (GuidHelper.IsNullOrEmpty(item.CompteId))
                {
                    compteCreditId = ChargerCompteId(br, releveCaisse.DossierId, preference.CompteCredit, exerciceId,
                        longueurCompte);
                }
                else
                {
                    compteCreditId = item.CompteId;
                }

                // Stops at the first failure; lines collected for earlier clients are still
                // appended below.
                if (!br.IsSuccess == true)
				{
					break;
				}

				//Création mouvement sur compte client au DEBIT
				if (item.MouvementCreditCaisse.MontantCredit != null && item.MouvementCreditCaisse.MontantCredit != 0)
				{
					Mouvement mouvement2 = InitialiserMouvementAvecRessourceFormatee(compteCreditId.Value, ecriture,
						"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtClientCredit", item.Libelle);
					mouvement2.MvtInfosBase.MontantDebit = item.MouvementCreditCaisse.MontantCredit.Value;
					listeMouvementsCredits.Add(mouvement2);

					cumulInfosEcri.CumulCreditClient = cumulInfosEcri.CumulCreditClient + item.MouvementCreditCaisse.MontantCredit.Value;
				}

				//Création mouvement sur compte client au CREDIT
				if (item.MouvementCreditCaisse.MontantRemboursement != null && item.MouvementCreditCaisse.MontantRemboursement != 0)
				{
					Mouvement mouvement3 = InitialiserMouvementAvecRessourceFormatee(compteCreditId.Value, ecriture,
						"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtClientRemboursement", item.Libelle);
					mouvement3.MvtInfosBase.MontantCredit = item.MouvementCreditCaisse.MontantRemboursement.Value;
					listeMouvementsRemboursements.Add(mouvement3);

					cumulInfosEcri.CumulRemboursementClient = cumulInfosEcri.CumulRemboursementClient + item.MouvementCreditCaisse.MontantRemboursement.Value;
				}

				//Création mouvement sur compte client Avance au CREDIT
				if (item.MouvementCreditCaisse.MontantAvance != null && item.MouvementCreditCaisse.MontantAvance != 0)
				{
					Mouvement mouvement4 = InitialiserMouvementAvecRessourceFormatee(compteCreditId.Value, ecriture,
						"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtClientAvance", item.Libelle);
					mouvement4.MvtInfosBase.MontantCredit = item.MouvementCreditCaisse.MontantAvance.Value;
					listeMouvementsAvances.Add(mouvement4);

					cumulInfosEcri.CumulAvanceClient = cumulInfosEcri.CumulAvanceClient + item.MouvementCreditCaisse.MontantAvance.Value;
				}
			}

			// Every collected movement was numbered Count + 1 when created because none had been
			// added yet, so they are renumbered consecutively here.
			int nbOrdre = ecriture.ListeMouvement.Count;
			foreach (Mouvement mouvement in listeMouvementsCredits)
			{
				nbOrdre++;
				mouvement.MvtInfosBase.NoOrdre = nbOrdre;
				ecriture.ListeMouvement.Add(mouvement);
			}

			foreach (Mouvement mouvement in listeMouvementsRemboursements)
			{
				nbOrdre++;
				mouvement.MvtInfosBase.NoOrdre = nbOrdre;
				ecriture.ListeMouvement.Add(mouvement);
			}

			foreach (Mouvement mouvement in listeMouvementsAvances)
			{
				nbOrdre++;
				mouvement.MvtInfosBase.NoOrdre = nbOrdre;
				ecriture.ListeMouvement.Add(mouvement);
			}
		}

		private static BusinessResult CreerMouvementReglements(ReleveCaisse releveCaisse, Ecriture ecriture, CumulInfosEcritures cumulInfosEcriture, Guid? compteCaisse)
		{
			BusinessResult br = new BusinessResult();

			// Computes the cash settlement as sales HT + sales VAT + gap + advances + refunds −
			// credits. For example, 100 HT + 20 VAT, gap −2, advance 10 and credit 30 give 98,
			// posted as a cash debit of 98. A negative total becomes a cash credit of its absolute
			// value. A zero total or an unknown cash account posts nothing.
			Decimal montantReglements = 0;
			if (releveCaisse.ListeReleveVentes != null && releveCaisse.ListeReleveVentes.Count > 0)
			{
				foreach (ReleveVenteCaisse item in releveCaisse.ListeReleveVentes)
				{
					if (item.MontantHT.HasValue)
					{
						if (item.MontantHT.Value != 0)
						{
							montantReglements = montantReglements + item.MontantHT.Value;
						}
					}
					if (item.MontantTVA.HasValue)
					{
						if (item.MontantTVA.Value != 0)
						{
							montantReglements = montantReglements + item.MontantTVA.Value;
						}
					}
				}
			}
			// The gap is included here so that this cash line offsets the line posted on the gap
			// account.
			if (releveCaisse.Ecart.HasValue)
			{
				montantReglements = montantReglements + releveCaisse.Ecart.Value;
			}

			montantReglements += cumulInfosEcriture.CumulAvanceClient;
			montantReglements += cumulInfosEcriture.CumulRemboursementClient;
			montantReglements -= cumulInfosEcriture.CumulCreditClient;

			if (montantReglements != 0 && br.IsSuccess && compteCaisse != null)
			{
				Mouvement mvtContrepartie = InitialiserMouvementAvecRessourceFormatee(compteCaisse.Value, ecriture,
					"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtReglementsReleve");
				if (montantReglements > 0)
				{
					mvtContrepartie.MvtInfosBase.MontantDebit = montantReglements;
				}
				else
				{
					mvtContrepartie.MvtInfosBase.MontantCredit = Decimal.Negate(montantReglements);
				}
				ecriture.ListeMouvement.Add(mvtContrepartie);
			}

			return br;
		}

		/// <summary>
		/// For each remittance with a non-zero amount, it finds the mode of payment by id, register
		/// and dossier, and debits that mode's remittance account. The total is then credited on
		/// the cash account in one line. A missing mode or remittance account adds
		/// ErreurModeReglementCompte and stops the loop. The method returns early when there are no
		/// remittances or no modes.
		/// </summary>
		private BusinessResult CreerMouvementsRemiseBanque(ReleveCaisse releveCaisse, Ecriture ecriture, CaisseBase caisseBase, Guid exerciceId, IList<ModeReglementCaisse> modesReglementsCaisse, Guid? compteCaisse)
		{
			BusinessResult br = new BusinessResult();

			if (releveCaisse.ListeRemiseBanque == null
				|| releveCaisse.ListeRemiseBanque.Count == 0
				|| modesReglementsCaisse == null)
			{
				return br;
			}

			// Nullable so that the cash counterpart is posted only when at least one remittance
			// line was created.
			decimal? montantTotalRemises = null;
			foreach (RemiseBanque remise in releveCaisse.ListeRemiseBanque)
			{
				RemiseBanque remiseLocale = remise;
				if (remiseLocale.Montant.HasValue &&
					!remiseLocale.Montant.Value.Equals(0))
				{
					ModeReglementCaisse modeReglement = modesReglementsCaisse.FirstOrDefault(modeRg => modeRg.Id.IsEqual(remiseLocale.ModeReglementId) //
						&& modeRg.CaisseId.IsEqual(releveCaisse.CaisseId) //
						&& modeRg.DossierId.IsEqual(releveCaisse.DossierId));

					if (modeReglement == null || modeReglement.CompteRemise.IsNullOrEmpty())
					{
						br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurModeReglementCompte");
						break;
					}
					var compteBanque = ChargerCompte(br, releveCaisse.DossierId, exerciceId, modeReglement.CompteRemise);

					if (br.IsSuccess && compteBanque != null)
					{
						// The label shows the amount in the mode's currency when that currency is
						// not the working currency.
						Mouvement mouvementBanque = InitialiserMouvement(modeReglement.CompteRemise, ecriture,
							this.ConstruireLibelleMouvementRemiseBanque(modeReglement, br, remiseLocale.MontantDevise));
						mouvementBanque.MvtInfosBase.MontantDebit = remiseLocale.Montant.Value;
						ecriture.ListeMouvement.Add(mouvementBanque);

						if (montantTotalRemises.HasValue)
						{
							montantTotalRemises = montantTotalRemises + remiseLocale.Montant.Value;
						}
						else
						{
							montantTotalRemises = remiseLocale.Montant.Value;
						}
					}
				}
			}

			if (montantTotalRemises.HasValue && br.IsSuccess)
			{
				if (br.IsSuccess && compteCaisse != null)
				{
					Mouvement mvtContrepartie = InitialiserMouvementAvecRessourceFormatee(compteCaisse.Value, ecriture,
						"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtRemiseBanqueMvtContrepartie",
						caisseBase.Libelle);
					mvtContrepartie.MvtInfosBase.MontantCredit = montantTotalRemises.Value;
					ecriture.ListeMouvement.Add(mvtContrepartie);
				}
			}

			return br;
		}

		private string ConstruireLibelleMouvementRemiseBanque(ModeReglementCaisse modeReglement, BusinessResult br, Decimal? montantDevise)
		{
			return this.ConstruireLibelleMouvementRemise(modeReglement, br, montantDevise, "Banque");
		}

		private string ConstruireLibelleMouvementRemiseCoffre(ModeReglementCaisse modeReglement, BusinessResult br, Decimal? montantDevise)
		{
			return this.ConstruireLibelleMouvementRemise(modeReglement, br, montantDevise, "Coffre");
		}

		/// <summary>
		/// Builds the resource key "…LibelleMvtRemise" + typeRemise, adding "AvecDevise" when the
		/// mode's currency is not the working currency; that variant also receives the foreign
		/// amount formatted with two decimals and the currency code. For example, "Banque" with a
		/// foreign currency uses "…LibelleMvtRemiseBanqueAvecDevise".
		/// </summary>
		private string ConstruireLibelleMouvementRemise(ModeReglementCaisse modeReglement, BusinessResult br, Decimal? montantDevise, string typeRemise)
		{
			if (this.EstDeviseDeTravail(modeReglement.DeviseCurrencyId, br))
			{
				return ApplicationResources.Instance.GetString("Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtRemise" + typeRemise
					, modeReglement.Libelle);
			}

			return ApplicationResources.Instance.GetString("Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtRemise" + typeRemise + "AvecDevise"
				, modeReglement.Libelle, montantDevise.ToStringMontantFormate(2), modeReglement.DeviseCurrencyId);
		}

		/// <summary>
		/// Posts cash sent from this register to its safe. Only transactions whose source is this
		/// register and statement and whose amount is non-zero count. Each one debits the safe's
		/// transit account, and the total is credited on the cash account. It needs an associated
		/// safe, transactions and modes of payment; a missing mode or remittance account adds an
		/// error and stops the loop.
		/// </summary>
		private BusinessResult CreerMouvementRemiseCoffre(ReleveCaisse releveCaisse, Ecriture ecriture, CaisseBase caisse, Coffre coffreAssocie, Guid exerciceId, IList<ModeReglementCaisse> modesReglementsCaisse, Guid? cpteCaisse)
		{
			BusinessResult br = new BusinessResult();

			decimal montantTotal = 0;
			if (coffreAssocie != null && releveCaisse.ListeTransaction != null && releveCaisse.ListeTransaction.Count > 0)
			{
				if (modesReglementsCaisse != null && modesReglementsCaisse.Count > 0)
				{
					foreach (TransactionCaisse item in releveCaisse.ListeTransaction)
					{
						if (item.CaisseId.IsEqual(releveCaisse.CaisseId) && item.ReleveCaisseId.IsEqual(releveCaisse.Id))
						{
							if (item.Montant.HasValue)
							{
								if (item.Montant.Value != 0)
								{
									ModeReglementCaisse modeReglement = modesReglementsCaisse.FirstOrDefault(modeRg =>
										modeRg.Id.IsEqual(item.ModeReglementId)
										&& modeRg.CaisseId.IsEqual(releveCaisse.CaisseId)
										&& modeRg.DossierId.IsEqual(releveCaisse.DossierId));
									if (modeReglement == null || modeReglement.CompteRemise.IsNullOrEmpty())
									{
										br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurModeReglementCompte");
										break;
									}
									// The safe's transit account is checked again for every
									// transaction.
									var compteCoffre = ChargerCompte(br, releveCaisse.DossierId, exerciceId, coffreAssocie.CptTransitoireId);

									if (br.IsSuccess && compteCoffre != null)
									{
										var mouvementCoffre = InitialiserMouvement(coffreAssocie.CptTransitoireId, ecriture,
											this.ConstruireLibelleMouvementRemiseCoffre(modeReglement, br, item.MontantDevise));
										mouvementCoffre.MvtInfosBase.MontantDebit = item.Montant.Value;
										ecriture.ListeMouvement.Add(mouvementCoffre);
										montantTotal = montantTotal + item.Montant.Value;
									}
								}
							}
						}
					}
				}

				if (montantTotal != 0 && br.IsSuccess && cpteCaisse != null)
				{
					Mouvement mvtContrepartie = InitialiserMouvementAvecRessourceFormatee(cpteCaisse.Value, ecriture,
						"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtRemiseCoffreMvtContrepartie",
						caisse.Libelle);
					mvtContrepartie.MvtInfosBase.MontantCredit = montantTotal;
					ecriture.ListeMouvement.Add(mvtContrepartie);
				}
			}

			return br;
		}

		/// <summary>
		/// Posts cash received by this register from its safe. Each transaction whose destination
		/// is this register and statement, with a non-zero amount, gives a cash debit and a credit
		/// on the safe's transit account. The transit account is checked once before the loop; if
		/// that fails, no line is built.
		/// </summary>
		private BusinessResult CreerMouvementApportCoffreCaisse(ReleveCaisse releveCaisse, Ecriture ecriture, Coffre coffreAssocie, Guid exerciceId, Guid? cpteCaisse)
		{
			BusinessResult br = new BusinessResult();

			decimal montantTotal = 0;
			if (coffreAssocie != null && releveCaisse.ListeTransaction != null && releveCaisse.ListeTransaction.Count > 0)
			{
				var compteCoffre = ChargerCompte(br, releveCaisse.DossierId, exerciceId, coffreAssocie.CptTransitoireId);

				if (br.IsSuccess)
				{
					foreach (TransactionCaisse item in releveCaisse.ListeTransaction)
					{
						if (item.CaisseDestinationId.IsEqual(releveCaisse.CaisseId)
							&& item.ReleveCaisseDestinationId.IsEqual(releveCaisse.Id))
						{
							if (item.Montant.HasValue)
							{
								if (item.Montant.Value != 0)
								{
									if (br.IsSuccess && cpteCaisse != null)
									{
										Mouvement mouvementCaisse = InitialiserMouvementAvecRessourceFormatee(cpteCaisse.Value, ecriture,
											"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtApportCoffre", coffreAssocie.Libelle);
										mouvementCaisse.MvtInfosBase.MontantDebit = item.Montant.Value;
										ecriture.ListeMouvement.Add(mouvementCaisse);
									}

									if (br.IsSuccess && compteCoffre != null)
									{
										Mouvement mouvementCoffre =
											InitialiserMouvementAvecRessourceFormatee(coffreAssocie.CptTransitoireId, ecriture,
												"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtApportCoffre", coffreAssocie.Libelle);
										mouvementCoffre.MvtInfosBase.MontantCredit = item.Montant.Value;
										ecriture.ListeMouvement.Add(mouvementCoffre);

										montantTotal = montantTotal + item.Montant.Value;
									}
								}
							}
						}
					}
				}
			}

			return br;
		}

		/// <summary>
		/// Builds one line per sale that has an amount or quantity and a matching category for this
		/// register. Each line carries its amount, VAT, quantities and analytic split. Cumulated
		/// VAT credit lines are appended after all sales, with negative totals flipped to the debit
		/// side. A sale with no matching category is skipped silently.
		/// </summary>
		public BusinessResult CreerMouvementsCategorieVente(ReleveCaisse releveCaisse, Ecriture ecriture, List<CategorieVenteCaisse> listeCategorieVente, Guid exerciceId)
		{
			BusinessResult br = new BusinessResult();
			if (releveCaisse.ListeReleveVentes == null || releveCaisse.ListeReleveVentes.Count == 0)
			{
				return br;
			}
            List<Mouvement> listeMvtCumulTVA = new List<Mouvement>();
			CategorieVenteCaisse category = null;
			foreach (var item in releveCaisse.ListeReleveVentes)
			{
				category = listeCategorieVente.FirstOrDefault(categ => categ.CaisseId.IsEqual(releveCaisse.CaisseId)
								  && categ.Id.IsEqual(item.CategorieVenteId));

				// Si saisie sur la ligne mais pas de montant sur couleur verte dans BackOffice
				if (EstMontantReleveVenteCaisseRenseigne(item) && category != null)
				{
					// The category account must exist in this exercise; otherwise br fails and
					// this sale's line is dropped.
					Compte compteVente = ChargerCompte(br, releveCaisse.DossierId, exerciceId, category.CompteId);



					if (br.IsSuccess && compteVente != null)
					{
						var mouvementVente = InitialiserMouvement(category.CompteId, ecriture, category.Libelle);

						GererMontantMouvement(item, mouvementVente);

                        br.Merge(GererTvaMouvementsCategorieVente(category, item, mouvementVente, releveCaisse, exerciceId, listeMvtCumulTVA, ecriture));

						if(br.IsSuccess)
						{
							// Quantities and analytics are set only after VAT handling succeeded,
							// just before the line is added.
							MettreAJourQuantiteMvt(item, mouvementVente);

							br.Merge(MettreAJourAnalytiqueMvt(category, mouvementVente, exerciceId));

							ecriture.ListeMouvement.Add(mouvementVente);
						}
					}
				}
			}
			if (br.IsSuccess && listeMvtCumulTVA.Count > 0)
			{
				int nbOrdre = ecriture.ListeMouvement.Count;
				foreach (Mouvement mouvement in listeMvtCumulTVA)
				{
					// A VAT total that went negative, e.g. because refunds outweigh sales, is
					// moved to the debit side: credit −4 becomes debit 4 with no credit.
					if (mouvement.MvtInfosBase.MontantCredit < 0)
					{
						mouvement.MvtInfosBase.MontantDebit = -mouvement.MvtInfosBase.MontantCredit.Value;
						mouvement.MvtInfosBase.MontantCredit = null;
					}
					nbOrdre++;
					mouvement.MvtInfosBase.NoOrdre = nbOrdre;
				}
				ecriture.ListeMouvement.AddRange(listeMvtCumulTVA);
			}

			return br;
		}

        private static void GererMontantMouvement(ReleveVenteCaisse releveVenteCaisse, Mouvement mouvement)
        {
            // A positive HT is posted as a credit. A zero or negative HT is posted as a debit of
            // its negation, so −15 gives a debit of 15. A null HT, possible when only quantities
            // were entered, gives a credit of 0.
            if (releveVenteCaisse.MontantHT != null && releveVenteCaisse.MontantHT > 0)
            {
                mouvement.MvtInfosBase.MontantCredit = releveVenteCaisse.MontantHT.Value;
            }
            else if (releveVenteCaisse.MontantHT != null)
            {
                mouvement.MvtInfosBase.MontantDebit = -releveVenteCaisse.MontantHT.Value;
            }
            else
            {
                mouvement.MvtInfosBase.MontantCredit = 0;
            }
        }

        private BusinessResult GererTvaMouvementsCategorieVente(CategorieVenteCaisse categorie, ReleveVenteCaisse releveVenteCaisse, Mouvement mouvement, ReleveCaisse releveCaisse, Guid exerciceId, List<Mouvement> listeMvtCumulTVA, Ecriture ecriture)
        {
            BusinessResult br = new BusinessResult();

            // VAT is handled only when the category has a VAT code. The rate comes from the sale
            // line when present, and the VAT id is set once the code loads for this exercise.
            if (categorie.CodeTvaId.HasValue)
            {
                if (releveVenteCaisse.TauxTVA.HasValue)
                {
                    mouvement.MvtInfosTVA.TauxTVA = releveVenteCaisse.TauxTVA;
                }

                var tvaV1 = ChargerTVA(br, releveCaisse.DossierId, exerciceId, categorie.CodeTvaId.Value);
                if (br.IsSuccess && tvaV1 != null)
                {
                    mouvement.MvtInfosTVA.TVAId = tvaV1.Id;
                    GererMvtTvaCumulePourMouvementsCategorieVente(br, releveCaisse.DossierId, exerciceId, listeMvtCumulTVA, mouvement, ecriture, tvaV1, releveVenteCaisse.MontantTVA);
                }
            }

            return br;
        }

		///<summary>
		/// Indique si on a saisi au moins un montant sur un releve de vente caisse
		///</summary>
		private static Boolean EstMontantReleveVenteCaisseRenseigne(ReleveVenteCaisse releveVente)
		{
			// True when the HT amount or either quantity is non-zero, so a line with only a
			// quantity still produces a movement.
			if ((releveVente.MontantHT != null && !releveVente.MontantHT.Value.Equals(0))
				|| (releveVente.Quantite1 != null && !releveVente.Quantite1.Value.Equals(0))
				|| (releveVente.Quantite2 != null && !releveVente.Quantite2.Value.Equals(0)))
			{
				return true;
			}
			return false;
		}

		private void GererMvtTvaCumulePourMouvementsCategorieVente(BusinessResult br, Guid dossierId, Guid exerciceId, List<Mouvement> listeMvtCumulTVA, Mouvement mvt, Ecriture ecriture, TVA tvaV1, Decimal? montantTVA)
		{
			// Same grouping as for expenses, but on the credit side: finds or creates the VAT line
			// for this VAT id and rate on the exercise's VAT account, then adds the sale's VAT
			// amount to its credit. A non-null amount with no line available adds
			// ErreurTVANonTrouve.
			var mvtTVA = listeMvtCumulTVA.FirstOrDefault(mvtTVA2 => object.Equals(mvtTVA2.MvtInfosTVA.TVAId, mvt.MvtInfosTVA.TVAId) && mvtTVA2.MvtInfosTVA.TauxTVA == mvt.MvtInfosTVA.TauxTVA);
			Guid compteTvaId = TVARules.DonnerCompteTVAId(tvaV1.ListeTvaExo, exerciceId);
			if (mvtTVA == null && !compteTvaId.IsNullOrEmpty())
			{
				mvtTVA = InitialiserMouvementAvecRessourceFormatee(compteTvaId, ecriture,
					"Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtTvaSurVente");
				// Credit starts at 0 so the additions below do not stay null.
				mvtTVA.MvtInfosBase.MontantCredit = 0;
				var compte = ChargerCompte(br, dossierId, exerciceId, compteTvaId);
				if (br.IsSuccess && compte != null)
				{
					mvtTVA.MvtInfosBase.CompteId = compteTvaId;
					mvtTVA.MvtInfosTVA.TVAId = mvt.MvtInfosTVA.TVAId;
					mvtTVA.MvtInfosTVA.TauxTVA = mvt.MvtInfosTVA.TauxTVA;
					listeMvtCumulTVA.Add(mvtTVA);
				}
			}
			if (montantTVA != null)
			{
				if (mvtTVA != null)
				{
					mvtTVA.MvtInfosBase.MontantCredit = mvtTVA.MvtInfosBase.MontantCredit + montantTVA.Value;
				}
				else
				{
					br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.ErreurTVANonTrouve", compteTvaId);
				}
			}
		}

		private BusinessResult MettreAJourAnalytiqueMvt(CategorieVenteCaisse categorie, Mouvement mvt, Guid exerciceId)
		{
			// Always resets the analytic list. When the category has an activity code, it takes
			// the first analytic axis of the exercise, resolves the activity through the provider
			// for the category's domain and dossier, and assigns 100 % of the line to it. Without
			// axes, nothing is assigned.
			int POURCENTAGE_ANALYTIQUE = 100;
			BusinessResult br = new BusinessResult();
			Guid dossierId = categorie.DossierId;
			mvt.ListeAffectationAnalytique = new List<Analytiques.LigneAffectationAnalytique>();
			if (!string.IsNullOrEmpty(categorie.CodeActivite))
			{
				var axe = _fournisseur.DonnerListeAxe(dossierId, exerciceId);
				br.Merge(axe);
				if (br.IsSuccess && axe.Value.IsNotNullOrEmpty())
				{
					// Only the first axis returned is used.
					var axeId = axe.Value.First().Id;
					CodeActivite codeActivite = new CodeActivite { Code = categorie.CodeActivite, Decoupe = categorie.DecoupeActivite };

					var activite = _fournisseur.DonnerActivite(categorie.DomaineId, dossierId, exerciceId, axeId, codeActivite);
					br.Merge(activite);
					if (br.IsSuccess)
					{
						mvt.ListeAffectationAnalytique.Add(new Analytiques.LigneAffectationAnalytique()
						{
							AxeAnalytiqueId = axeId,
							ActiviteId = activite.Value,
							Pourcentage = POURCENTAGE_ANALYTIQUE,
							RadicalCodeActivite = codeActivite
						});
					}
				}
			}
			return br;
		}

		private static void MettreAJourQuantiteMvt(ReleveVenteCaisse releveVente, Mouvement mvt)
		{
			// Quantities are converted with Convert.ToDecimal; null quantities leave the
			// movement's fields unset.
			if (releveVente.Quantite1 != null)
			{
				mvt.MvtInfosSaisie.Quantite1 = Convert.ToDecimal(releveVente.Quantite1.Value);
			}
			if (releveVente.Quantite2 != null)
			{
				mvt.MvtInfosSaisie.Quantite2 = Convert.ToDecimal(releveVente.Quantite2.Value);
			}
		}
			
		/// <summary>
		/// Apport de la caisse vers le coffre, sur la caisse
		/// </summary>
		private BusinessResult CreerMouvementApportVersCoffrePourCoffre(ReleveCaisse releveCaisse, Ecriture ecriture,
			CaisseBase coffre, Guid exerciceId, Guid? cpteCaisse, IList<Caisse> caissesAssocieesAuCoffre)
		{
			// For a safe statement, groups transactions by sending register, considering only
			// registers from the given list with the same dossier and domain. It sums the non-zero
			// amounts sent to this safe and statement, then posts a debit on the journal
			// counterpart account and a credit on the safe's transit account, both labelled with
			// the sending register.
			BusinessResult br = new BusinessResult();

			if (releveCaisse.ListeTransaction == null || !releveCaisse.ListeTransaction.Any())
			{
				return br;
			}

			// pour chaque caisse qui envoie sur le coffre
			foreach (var itemCaisse in releveCaisse.ListeTransaction.OrderBy(key => key.CaisseId).GroupBy(key => key.CaisseId))
			{
				decimal montantTotal = 0;

				// Ce que la caisse envoie
				Caisse caisseDepart = caissesAssocieesAuCoffre.FirstOrDefault(cai => cai.CaisseId.IsEqual(itemCaisse.Key)
					&& cai.DossierId.IsEqual(releveCaisse.DossierId)
					&& cai.DomaineId == releveCaisse.DomaineId);

				if (caisseDepart != null)
				{
                    foreach (var item in itemCaisse)
                    {
                        if (item.CaisseDestinationId.IsEqual(releveCaisse.CaisseId)
                            && item.ReleveCaisseDestinationId.IsEqual(releveCaisse.Id))
                        {
                            if (item.Montant.HasValue)
                            {
                                if (item.Montant.Value != 0)
                                {
                                    montantTotal += item.Montant.Value;
                                }
                            }
                        }
                    }

                    if (br.IsSuccess && montantTotal != 0 && cpteCaisse != null)
                    {
                        Mouvement mouvementCaisseDeDepart = InitialiserMouvementAvecRessourceFormatee(cpteCaisse.Value, ecriture,
                            "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtDepotCaisseCoffre",
                            caisseDepart.Libelle);
                        mouvementCaisseDeDepart.MvtInfosBase.MontantDebit = montantTotal;
                        ecriture.ListeMouvement.Add(mouvementCaisseDeDepart);

                        // The transit account is checked only once a non-zero total needs it.
                        var compteCoffre = ChargerCompte(br, releveCaisse.DossierId, exerciceId, coffre.CptTransitoireId);

                        // Ce que le coffre recoit en provenance de la caisse
                        if (br.IsSuccess && compteCoffre != null)
                        {
                            Mouvement mouvementCaisseDeDestination =
                                InitialiserMouvementAvecRessourceFormatee(coffre.CptTransitoireId, ecriture,
                                    "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtDepotCaisseCoffre",
                                    caisseDepart.Libelle);
                            mouvementCaisseDeDestination.MvtInfosBase.MontantCredit = montantTotal;
                            ecriture.ListeMouvement.Add(mouvementCaisseDeDestination);
                        }
                    }
                }
			}

			return br;
		}

		/// <summary>
		/// Apport de la caisse vers le coffre, sur le coffre
		/// </summary>
		private BusinessResult CreerMouvementApportVersCaissesPourCoffre(ReleveCaisse releveCaisse, Ecriture ecriture,
			CaisseBase coffre, Guid exerciceId, Guid? cpteCaisse, IList<Caisse> caissesAssocieesAuCoffre)
		{
			// Mirror of the deposit method: groups transactions by receiving register and sums the
			// non-zero amounts sent from this safe and statement. Each register then gets a debit
			// on the safe's transit account and a credit on the journal counterpart account, both
			// labelled with that register.
			BusinessResult br = new BusinessResult();

			if (releveCaisse.ListeTransaction == null || !releveCaisse.ListeTransaction.Any())
			{
				return br;
			}

			// pour chaque caisse qui recoit du coffre
			foreach (var itemCaisse in releveCaisse.ListeTransaction.OrderBy(key => key.CaisseDestinationId)
				.GroupBy(key => key.CaisseDestinationId))
			{
				decimal montantTotal = 0;

				// la caisse qui recoit
				Caisse caisseDestination = caissesAssocieesAuCoffre.FirstOrDefault(cai => cai.CaisseId.IsEqual(itemCaisse.Key)
					&& cai.DossierId.IsEqual(releveCaisse.DossierId)
					&& cai.DomaineId == releveCaisse.DomaineId);

				if (caisseDestination != null)
				{
					// dépot de compte en compte
                    foreach (var item in itemCaisse)
                    {
                        if (item.CaisseId.IsEqual(releveCaisse.CaisseId)
                            && item.ReleveCaisseId.IsEqual(releveCaisse.Id))
                        {
                            if (item.Montant.HasValue)
                            {
                                if (item.Montant.Value != 0)
                                {
                                    montantTotal += item.Montant.Value;
                                }
                            }
                        }
                    }

                    if (br.IsSuccess && montantTotal != 0 && cpteCaisse != null)
                    {
                        var compteCoffre = ChargerCompte(br, releveCaisse.DossierId, exerciceId, coffre.CptTransitoireId);

                        // Ce que la caisse reçoit du coffre
                        if (br.IsSuccess && compteCoffre != null)
                        {
                            Mouvement mouvementCaisseDeDepart =
                                InitialiserMouvementAvecRessourceFormatee(coffre.CptTransitoireId, ecriture,
                                    "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtVersementCaisse",
                                    caisseDestination.Libelle);
                            mouvementCaisseDeDepart.MvtInfosBase.MontantDebit = montantTotal;
                            ecriture.ListeMouvement.Add(mouvementCaisseDeDepart);
                        }

                        // le coffre recoit de la caisse
                        Mouvement mouvementCaisseDeDestination = InitialiserMouvementAvecRessourceFormatee(cpteCaisse.Value, ecriture,
                            "Collaboratif.SaisieCaisse.ReleveCaisseComptabilisation.LibelleMvtVersementCaisse", caisseDestination.Libelle);
                        mouvementCaisseDeDestination.MvtInfosBase.MontantCredit = montantTotal;
                        ecriture.ListeMouvement.Add(mouvementCaisseDeDestination);
                    }
                }
			}

			return br;
		}

		private static Mouvement InitialiserMouvementAvecRessourceFormatee(Guid compteId, Ecriture ecriture, String ressourceId, params String[] listeParametres)
		{
			// Resolves the label from the application resources with the given parameters before
			// creating the movement.
			return InitialiserMouvement(compteId,
				ecriture,
				ApplicationResources.Instance.GetString(ressourceId, listeParametres));
		}

		private static Mouvement InitialiserMouvementAvecFormat(Guid compteId, Ecriture ecriture, string libelleFormat, params String[] listeParametres)
		{
			// The format is applied with the current culture; callers pass "{0}" to use a label as
			// is.
			return InitialiserMouvement(compteId,
				ecriture,
				string.Format(CultureInfo.CurrentCulture, libelleFormat, listeParametres));
		}

		private static Mouvement InitialiserMouvement(Guid compteId, Ecriture ecriture, String libelle)
		{
			// Creates a movement with a new id and fresh sub-objects, copying period, exercise,
			// entry id and dossier from the entry header. The header must therefore be built
			// first.
			Mouvement mouvement = new Mouvement();
			mouvement.Id = Guid.NewGuid();
			mouvement.MvtInfosBase = new MvtInfosBase();
			mouvement.MvtInfosComplementaire = new MvtInfosComplementaire();
			mouvement.MvtInfosSaisie = new MvtInfosSaisie();
			mouvement.MvtInfosTVA = new MvtInfosTVA();
			
			mouvement.MvtInfosBase.CompteId = compteId;
			mouvement.MvtInfosSaisie.Libelle = libelle;
			mouvement.MvtInfosBase.PeriodeId = ecriture.EcritureInfosBase.PeriodeId;
			mouvement.MvtInfosBase.EcritureId = ecriture.Id;
			mouvement.MvtInfosBase.ExerciceId = ecriture.EcritureInfosBase.ExerciceId;
			mouvement.DossierId = ecriture.DossierId;
			// The order number is Count + 1 at creation time. Movements built in batches before
			// being added all share one number, which is why the batch methods renumber them.
			mouvement.MvtInfosBase.NoOrdre = ecriture.ListeMouvement.Count + 1;

			return mouvement;
		}
		#endregion

		#endregion

		#region MAJ RelveCaisse

		///<summary>
		/// Renseigne l'état du relevé de caisse, la date de modification avec la date du jour et la date de validation (avec la date du jour également) si l'opération est une comptabilisation
		///</summary>
		public void ModifInfoReleveComptaDecompta(ReleveCaisse releveCaisse, Guid? ecritureId, EtatReleveCaisse etatReleveCaisse)
		{
			// Aucun leaves the statement unchanged. Any other state records the state, the entry
			// id and the modification time. Comptabilise also stamps the posting time; every other
			// state stamps the validation time and clears the posting date.
			if(etatReleveCaisse == EtatReleveCaisse.Aucun)
			{
				return;
			}

			releveCaisse.EtatReleve = etatReleveCaisse;
			releveCaisse.EcritureId = ecritureId;
			releveCaisse.DtModifReleve = DateTime.Now;
			if (etatReleveCaisse == EtatReleveCaisse.Comptabilise)
			{
				releveCaisse.DtComptaReleve = DateTime.Now;
			}
			else
			{
				releveCaisse.DtValidationReleve = DateTime.Now;
				releveCaisse.DtComptaReleve = null;
			}
		}

		#endregion
	}
}
