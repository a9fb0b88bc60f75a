/*
 * Runs the import checks on structured accounting lines, records each problem as an anomaly on the
 * line's ListeImportAnomalie, and adjusts the lines where needed. The per-line checks cover
 * journal, account, currency, debit/credit amounts and payment mode. The entry-level steps unify
 * piece dates, split lines carrying both a debit and a credit, and append generated counterpart
 * lines that balance an entry. The class keeps no state: every method works only on the lists and
 * lines passed in, and new lines are collected separately and appended to the entry list after its
 * loop ends. CreeParamEtatCreationCompte gathers the distinct accounts of the import into a
 * request parameter, while the account checks match lines against a list of EtatControleCompteV1
 * by Numero.
 */
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Factories;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.External;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.External.ComptaGenerale.Periodes;
using Lanlavik.Compta.External.Periodes;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Stateless: the instance methods serve the interface and delegate to static helpers, so one
	/// instance can be reused across imports.
	/// </summary>
	public class ControlerEcritureComptableRules : IImportParametrable.IControlerEcritureComptableRules
	{
		public ControlerEcritureComptableRules()
		{
		}

		/// <summary>
		/// Flags journal codes of the file that map to one correspondence code shared with other
		/// distinct codes. It runs over the whole import, not over one entry.
		/// </summary>
		public void ControlerCorrespondanceJournal(List<ImportLigneInfoStructurees> listeLigne, List<TypeCol> listeTypeColonne)
		{
            // Key is the correspondence code. The value holds one representative line per distinct
            // source CodeJnl that maps to it.
            var dictionnaireCorrespondanceJournal = new Dictionary<string, List<ImportLigneInfoStructurees>>();
            foreach (var ligne in listeLigne)
			{
				// Only lines with a source code longer than two characters, in state DejaImporte
				// or ARecuperer, take part. Shorter codes and lines in other states are never
				// grouped, so they cannot raise this error themselves.
				if (ligne.CodeJnl != null && ligne.CodeJnl.Length > 2 && (ligne.EtatLigne == EtatLigne.DejaImporte || ligne.EtatLigne == EtatLigne.ARecuperer))
				{
					List<ImportLigneInfoStructurees> listeLignesCorrespondance;
					// A null correspondence code becomes the empty-string key, because Dictionary
					// throws on a null key. All unmapped codes therefore share one group.
					string codeJournal = ligne.CodeJnlCorrespondance == null ? string.Empty : ligne.CodeJnlCorrespondance;
					if (dictionnaireCorrespondanceJournal.TryGetValue(codeJournal, out listeLignesCorrespondance))
					{
						// Keeps the first line seen for each source code, so a group's Count is
						// the number of distinct source codes. Example: codes "ACH1" and "ACH2"
						// both mapped to "AC" give Count 2.
						if (!(listeLignesCorrespondance.Exists(l => l.CodeJnl.Equals(ligne.CodeJnl))))
						{
							listeLignesCorrespondance.Add(ligne);
						}
					}
					else
					{
						dictionnaireCorrespondanceJournal.Add(codeJournal, new List<ImportLigneInfoStructurees>() { ligne });
					}
				}
			}

			foreach (var paireKeyValue in dictionnaireCorrespondanceJournal)
			{
                List<ImportLigneInfoStructurees> listeLignesCorrespondance = paireKeyValue.Value;
				// A group with a single source code is a consistent mapping and adds nothing.
				if (listeLignesCorrespondance.Count > 1)
				{
					// Only lines flagged EstRuptureDefaut trigger the error. For each one, every
					// line of the whole import that has the same CodeJnl gets an Erreur, not only
					// the grouped line. A line of listeLigne whose CodeJnl is null simply does
					// not match.
					foreach (var ligne in listeLignesCorrespondance.Where(l => l.EstRuptureDefaut))
					{
						foreach (var ligneComplete in listeLigne)
						{
							if (ligne.CodeJnl.Equals(ligneComplete.CodeJnl))
							{
								var enumTypeColonne = EnumTypeColonne.JnlEcr;
								var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
								ligneComplete.ListeImportAnomalie.Add(ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligneComplete, AnomalieGravite.Erreur, libelleColonne, DescriptionAnomalie.CorrCodeReferenceCoherentTousLesJournaux, ligneComplete.CodeJnl));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Works on the lines of one entry. The first line's DatePiece is taken as the entry's
		/// date, and an Info anomaly is added for situation journals.
		/// </summary>
		public void ControlerDatePiece(List<ImportLigneInfoStructurees> listeLigneMemeEcriture, JournalIpaV1 journalEcriture, List<PeriodeV1> listePeriode, List<TypeCol> listeTypeColonne)
		{
			// First() throws on an empty list, so callers must pass at least one line.
			var premiereLigne = listeLigneMemeEcriture.First();
			DateTime? datePiece = premiereLigne.DatePiece;
			// Lines are rewritten only when some date differs. DateHelper.IsEqualTo does the
			// comparison, so its handling of null dates decides whether a null counts as
			// different.
			if (!listeLigneMemeEcriture.All(p => DateHelper.IsEqualTo(p.DatePiece, datePiece)))
			{
				foreach (var ligne in listeLigneMemeEcriture)
				{
					ligne.DatePiece = datePiece;
				}
			}
			// No journal, or a journal of another type, ends the method after the date alignment.
			if (journalEcriture != null && journalEcriture.TypeJournal == TypeJournalV1.Situation)
			{
				// The first open period flagged as a provisional situation is the reference.
				// Periods are not sorted, so list order decides among several matches.
				var periode = listePeriode.FirstOrDefault(p => p.EstSituation && p.ModeAlimentationSituation == ModeAlimentationSituationV1.SituationProvisoire && p.EtatPeriode == EtatPeriodeV1.Ouverte);
				bool erreurDate = false;
				if (periode != null && DateHelper.IsEqualTo(datePiece, periode.DtFin))
				{
					erreurDate = true;
				}
                // erreurDate is true only when the piece date equals that period's DtFin. The Info
                // anomaly goes on every line of the entry when there is no such period or the date
                // is another day.
                if (!erreurDate)
                {
                    foreach (var ligne in listeLigneMemeEcriture)
                    {

                        var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligne);
                        anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.DatePieceDernierJourDeLaSituation;
                        anomalie.IpaAnomalieGravite = AnomalieGravite.Info;
                        anomalie.Champ = ControlerColonnesRules.ObtenirLibelleColonne(EnumTypeColonne.DatPce, listeTypeColonne);
                        ligne.ListeImportAnomalie.Add(anomalie);
                    }
                }
            }
		}

		/// <summary>
		/// Runs the per-line checks of one entry in a fixed order per line. Split-off credit lines
		/// are appended to the entry after the loop, and the currency warning is added to the whole
		/// entry at the end.
		/// </summary>
		public void ControlesCommunsLigneParLigne(List<ImportLigneInfoStructurees> listeLigneMemeEcriture, InterfaceDossier interfaceDossier, bool estCreeJournaux, ParamConstituerEtControlerEcriture paramConstituerEtControlerEcriture, List<EtatControleCompteV1> listeEtatControleCompte, List<TypeCol> listeTypeColonne)
		{
			// Copies produced by the debit/credit split are held here because adding to
			// listeLigneMemeEcriture inside its own foreach would make the enumerator throw
			// InvalidOperationException.
			var listeLigneAAjouterContrepartie = new List<ImportLigneInfoStructurees>();
            // Sticky flag: once one line reports a currency-amount mismatch, the check is skipped
            // for the rest and the flag stays true.
            var montantDeviseANullifier = false;

            foreach (var ligne in listeLigneMemeEcriture)
			{
				ControlerCodeJournal(ligne, interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId, estCreeJournaux, paramConstituerEtControlerEcriture.ListeJournaux, paramConstituerEtControlerEcriture.ListePeriode, listeTypeColonne);
				ControlerNumeroCompte(ligne, listeEtatControleCompte, listeTypeColonne);
				ControlerCodeDevises(ligne, paramConstituerEtControlerEcriture.ListeDevise, paramConstituerEtControlerEcriture.ListeMonnaie, listeTypeColonne);
                // Ce controle est à réalisé avant le controle ControlerMontantDebitEtCredit() car cet méthode
                // renseigne le montant en devise qui n'est pas toujours renseigner dans le fichier
                if (!montantDeviseANullifier)
                {
                    montantDeviseANullifier = ControlerMontantDebitCreditDevise(ligne);
                }                

                // Normalizes the line's debit/credit. In collaboratif mode a line with both sides
                // non-zero keeps its debit, and the returned copy carries the credit.
                var ligneAAjouterContrepartie = ControlerMontantDebitEtCredit(ligne, interfaceDossier.InterfaceParametrage.IpaTypeInterfaceId);
                if (ligneAAjouterContrepartie != null)
				{
					listeLigneAAjouterContrepartie.Add(ligneAAjouterContrepartie);
				}
				ControlerModeReglement(ligne, paramConstituerEtControlerEcriture.ListeModeReglement, listeTypeColonne);
			}

			// The copies are added only after all checks ran, so they never pass through the
			// journal, account, currency or payment-mode checks. They carry clones of the
			// anomalies their source had at split time.
			listeLigneMemeEcriture.AddRange(listeLigneAAjouterContrepartie);

            // The warning is added to every line, including the split copies appended just above.
            if (montantDeviseANullifier)
            {
                // On ajoute une anomalie de gravité avertissement au control sur tous les mouvemeents de l'écriture
                foreach (var ligne in listeLigneMemeEcriture)
                {
                    var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligne);
                    anomalie.Champ = ControlerColonnesRules.ObtenirLibelleColonne(EnumTypeColonne.MntDvs, listeTypeColonne);
                    anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.ControleMontantDebitCreditMontantDevise;
                    anomalie.IpaAnomalieGravite = AnomalieGravite.Avertissement;

                    ligne.ListeImportAnomalie.Add(anomalie);
                }
            }
		}

        /// <summary>
        /// Reduced variant that only checks accounts. Rejected lines are left untouched, and
        /// ControlerNumeroCompteBase may move the others to ARecuperer or ANePasRecuperer.
        /// </summary>
        public void ControlesCommunsLigneParLigneBase(List<ImportLigneInfoStructurees> listeLigneMemeEcriture, List<EtatControleCompteV1> listeEtatControleCompte, List<TypeCol> listeTypeColonne)
        {
            foreach (var ligne in listeLigneMemeEcriture)
            {
                if (ligne.EtatLigne != EtatLigne.Rejete)
                {
                    ControlerNumeroCompteBase(ligne, listeEtatControleCompte, listeTypeColonne);
                }
            }
        }

        /// <summary>
        /// En fonction de certains cas, il est demandé de vider les montants en devise.
        /// Ce check est utilisé lors du control d'une ligne mouvent 
        /// </summary>
        public static bool ControlerMontantDebitCreditDevise(ImportLigneInfoStructurees ligne)

        {
            // Nothing is checked when the line has no currency code, so the method returns false.
            var indicateurRaz = false;
            // En fonction de certain cas, le montant en devise d'une écriture doit être vider
            if (EnumerableHelper.IsNotNullOrEmpty(ligne.CodeDevise))
            {
                // True when either side is filled in only one currency. Example: MontantDebit 100
                // with MontantDebitDevise null gives true, and the debit/credit split afterwards
                // does not reset this.
                if (EstMontantDeviseNonRenseignee(ligne.MontantDebit, ligne.MontantDebitDevise) ||
                    EstMontantDeviseNonRenseignee(ligne.MontantCredit, ligne.MontantCreditDevise))
                {
                    indicateurRaz = true;
                }
            }
            return indicateurRaz;
        }

        /// <summary>
        /// Null counts as zero, so the result is true when exactly one of the two amounts is
        /// non-zero. 100/0 and 0/50 give true, while 0/null and 100/80 give false.
        /// </summary>
        private static bool EstMontantDeviseNonRenseignee(decimal? montant, decimal? montantDevise)
        {
            return (montant.GetValueOrDefault() != 0 && montantDevise.GetValueOrDefault() == 0) || (montant.GetValueOrDefault() == 0 && montantDevise.GetValueOrDefault() != 0);
        }

        /// <summary>
        /// Two independent warnings, so a line can get both. One is for a code found neither among
        /// the dossier's currency ids nor in listeMonnaie, the other is for a missing exchange
        /// rate. Lines without a currency code are skipped.
        /// </summary>
        public static void ControlerCodeDevises(ImportLigneInfoStructurees importLigne, IList<DeviseEntreprise> listeDeviseDossier, List<string> listeMonnaie, List<TypeCol> listeTypeColonne)
		{
			if (EnumerableHelper.IsNotNullOrEmpty(importLigne.CodeDevise))
			{
				// Matching uses string Equals, so it is case-sensitive and exact.
				if ((listeDeviseDossier.FirstOrDefault(p => p.Id.Equals(importLigne.CodeDevise)) == null) &&
					(!listeMonnaie.Any(p => p.Equals(importLigne.CodeDevise))))
				{
					var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(importLigne);
					anomalie.Champ = ControlerColonnesRules.ObtenirLibelleColonne(EnumTypeColonne.CodDvs, listeTypeColonne);
					anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.CorrCodeDeviseEnregistreDossierOuMonnaiePays;
					anomalie.IpaAnomalieGravite = AnomalieGravite.Avertissement;
					importLigne.ListeImportAnomalie.Add(anomalie);
				}
				// Only a null rate raises the warning. A rate of zero passes this check.
				if (importLigne.TauxChangeDevise == null)
				{
					var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(importLigne);
					anomalie.Champ = ControlerColonnesRules.ObtenirLibelleColonne(EnumTypeColonne.TxCDvs, listeTypeColonne);
					anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.ExisteTauxChangeDevisePourPeriode;
					anomalie.IpaAnomalieGravite = AnomalieGravite.Avertissement;
					importLigne.ListeImportAnomalie.Add(anomalie);
				}
			}
		}

		/// <summary>
		/// Returns false when the current value is null or empty, even if the saved value is empty
		/// too. A single line with no label or piece number therefore counts as "not identical".
		/// </summary>
		private static bool EstIdentiqueValeurSauvegardee(string valeurSauvegardee, string valeurCourante)
		{
			bool retour = true;
			if (EnumerableHelper.IsNotNullOrEmpty(valeurCourante))
			{
				if (!valeurCourante.Equals(valeurSauvegardee))
				{
					retour = false;
				}
			}
			else
			{
				retour = false;
			}
			return retour;
		}

		/// <summary>
		/// Sums one entry's lines and appends one or two generated lines that balance it. Within
		/// the entry, the piece number and entry label are kept only when all lines share them.
		/// </summary>
		public void GenerationLigneContrepartie(List<ImportLigneInfoStructurees> listeLigneMemeEcriture, List<TypeRupture> listeRupture, IList<JournalIpaV1> listeJournalDossier, bool estCptContrepartieJournal, string cptContrepartieInterface, string cptContrepartieInterfaceDossier, int tailleCompteDossier)
		{
            // Il ne faut pas alimenter immédiatement listeLigneMemeEcriture sinon le get du enum ci-dessous perturbe
            // dans les 1ère passage de la méthode GenerationLigneContrepartie
            var listeLigneGenerees = new List<ImportLigneInfoStructurees>();
            // Last() throws on an empty list. Its piece number and label are the reference that
            // every line is compared to in the loop.
            var derniereLigneMouvement = listeLigneMemeEcriture.Last();
			decimal totalMontantDebit = 0;
			decimal totalMontantCredit = 0;
			decimal totalMontantDebitDevise = 0;
			decimal totalMontantCreditDevise = 0;
			bool identiqueLibelleEcriture = true;
			bool identiquePieceEcriture = true;
			string pieceEcritureLigneCourante = derniereLigneMouvement.NoPiece;
			string libelleEcritureLigneCourante = derniereLigneMouvement.LibelleEcriture;
			string cptContrepartieEcriture = null;
			string libelleCptContrepartieEcriture = null;
            var controleColonnesRules = new ControlerColonnesRules();

            foreach (var ligneMouvement in listeLigneMemeEcriture)
			{
				derniereLigneMouvement = ligneMouvement;
				// Base amounts are rounded to two decimals per line before summing, while currency
				// amounts are summed as they are.
				totalMontantDebit += ligneMouvement.MontantDebit.GetValueOrDefault(0).ArrondirMontant(2);
				totalMontantCredit += ligneMouvement.MontantCredit.GetValueOrDefault(0).ArrondirMontant(2);
				totalMontantCreditDevise += ligneMouvement.MontantCreditDevise.GetValueOrDefault();
				totalMontantDebitDevise += ligneMouvement.MontantDebitDevise.GetValueOrDefault();
				// The && chaining latches false: one differing or empty value makes the flag false
				// for the rest of the entry.
				identiqueLibelleEcriture = identiqueLibelleEcriture && EstIdentiqueValeurSauvegardee(libelleEcritureLigneCourante, ligneMouvement.LibelleEcriture);
				identiquePieceEcriture = identiquePieceEcriture && EstIdentiqueValeurSauvegardee(pieceEcritureLigneCourante, ligneMouvement.NoPiece);
				// The counterpart account is the first non-null CptContrepartieCorrespondance in
				// line order. Its label is the last non-empty LibelleCptContrepartie met up to and
				// including that line.
				if (cptContrepartieEcriture == null)
				{
					cptContrepartieEcriture = ligneMouvement.CptContrepartieCorrespondance;
					if (EnumerableHelper.IsNotNullOrEmpty(ligneMouvement.LibelleCptContrepartie))
					{
						libelleCptContrepartieEcriture = ligneMouvement.LibelleCptContrepartie;
					}
				}
				// Lines already Generee or Ignoree keep their state. Every other line is
				// recomputed by DefinirEtatLigne.
				if (ligneMouvement.EtatLigne != EtatLigne.Generee && ligneMouvement.EtatLigne != EtatLigne.Ignoree)
				{
					ligneMouvement.EtatLigne = controleColonnesRules.DefinirEtatLigne(ligneMouvement);
				}
			}

			// Example: totals 100.00 and 80.00 are unbalanced, so a counterpart is needed. Totals
			// 100.00 and 100.00 balance.
			var pieceEquilibree = EstEcritureEquilibree(totalMontantDebit, totalMontantCredit);
			// A balanced entry of one line still gets a counterpart. A balanced entry of several
			// lines gets nothing.
			if ((listeLigneMemeEcriture.Count == 1 && pieceEquilibree) || (!pieceEquilibree))
			{
				if (!identiquePieceEcriture)
				{
					pieceEcritureLigneCourante = null;
				}
				if (!identiqueLibelleEcriture)
				{
					libelleEcritureLigneCourante = null;
				}
				// The journal used for the account lookup is the last line's correspondence code.
				string cptContrepartie = DeterminerCptContrepartieAUtiliser(derniereLigneMouvement.CodeJnlCorrespondance, cptContrepartieEcriture, cptContrepartieInterface, cptContrepartieInterfaceDossier, estCptContrepartieJournal, listeJournalDossier, tailleCompteDossier);
				string libelleMouvement;
				// A single line reuses its own movement label. Several lines get a label built
				// from the break types.
				if (listeLigneMemeEcriture.Count == 1)
				{
					libelleMouvement = derniereLigneMouvement.LibelleMouvement;
				}
				else
				{
					libelleMouvement = DeterminerLibelleMouvement(derniereLigneMouvement, listeRupture);
				}
				var ligneContrepartie = GenererLigne(derniereLigneMouvement, cptContrepartie, pieceEcritureLigneCourante, libelleMouvement, libelleEcritureLigneCourante, libelleCptContrepartieEcriture);
				// When unbalanced with a month break, two lines are produced that reverse each
				// total separately. Example: debit 100 and credit 80 give one line with debit 80
				// and one with credit 100.
				if (!pieceEquilibree && listeRupture.Contains(TypeRupture.DateMois))
				{
					AlimenterMontantCreditDebit(ligneContrepartie, 0, totalMontantCredit, 0, totalMontantCreditDevise);
					listeLigneGenerees.Add(ligneContrepartie);
					ligneContrepartie = GenererLigne(derniereLigneMouvement, cptContrepartie, pieceEcritureLigneCourante, libelleMouvement, libelleEcritureLigneCourante, libelleCptContrepartieEcriture);
					AlimenterMontantCreditDebit(ligneContrepartie, totalMontantDebit, 0, totalMontantDebitDevise, 0);
					listeLigneGenerees.Add(ligneContrepartie);
				}
				else
				{
					// Otherwise one line carries the net difference. Example: debit 100 and credit
					// 80 give MontantCredit 20. For a balanced single line, nothing is filled in,
					// and the normalization below sets MontantDebit to 0.
					AlimenterMontantCreditDebit(ligneContrepartie, totalMontantDebit, totalMontantCredit, totalMontantDebitDevise, totalMontantCreditDevise);
					// The generated line never goes through the collaboratif split, so it is not
					// copied.
					ligneContrepartie = ControlerMontantDebitEtCredit(ligneContrepartie);
					listeLigneGenerees.Add(ligneContrepartie);
				}
			}
            // Appended only now, so the generated lines take no part in the totals or in the state
            // recomputation of this call.
            listeLigneMemeEcriture.AddRange(listeLigneGenerees);
        }

        /// <summary>
        /// Checks the line's correspondence journal: an error when it is missing in collaboratif
        /// mode without journal creation, an error on the closure date, and the situation check.
        /// </summary>
        public static void ControlerCodeJournal(ImportLigneInfoStructurees importLigne, TypeInterface typeInterface, bool estCreeJournaux, IList<JournalIpaV1> listeJournal, IList<PeriodeV1> listePeriode, List<TypeCol> listeTypeColonne)
		{
			// Skipped when an earlier check already added the Info anomaly
			// FormatJnlEstUnObligatoire to this line.
			if (!importLigne.ListeImportAnomalie.Exists(a => a.IpaDescriptionAnomalie == DescriptionAnomalie.FormatJnlEstUnObligatoire && a.IpaAnomalieGravite == AnomalieGravite.Info))
			{
				// Matching is on CodeJnlCorrespondance. Code.Equals(null) is false, so a line
				// without a correspondence never finds a journal.
				var jnlExo = listeJournal.FirstOrDefault(p => p.Code.Equals(importLigne.CodeJnlCorrespondance));
				// When journals may be created, or the interface is not collaboratif, a missing
				// journal is not reported here.
				if (typeInterface == TypeInterface.DonneesCollaboratif && !estCreeJournaux && jnlExo == null)
				{
					var enumTypeColonne = EnumTypeColonne.JnlEcr;
					var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
					importLigne.ListeImportAnomalie.Add(ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(importLigne, AnomalieGravite.Erreur, libelleColonne, DescriptionAnomalie.JnlOuCorrespondanceIntrouvableDansLeDossier));
				}
				if (jnlExo != null)
				{
					// The error is added when DateHelper.IsGreaterThanOrEqualTo holds for the
					// journal's DateCloture against the piece date.
					if (DateHelper.IsGreaterThanOrEqualTo(jnlExo.DateCloture, importLigne.DatePiece))
					{
						var enumTypeColonne = EnumTypeColonne.JnlEcr;
						var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
						importLigne.ListeImportAnomalie.Add(ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(importLigne, AnomalieGravite.Erreur, libelleColonne, DescriptionAnomalie.PeriodeDIntegrationOuverte));
					}
					// Runs only for a found journal, after the closure check. A line can thus
					// carry both anomalies.
					ControlerJournalSituation(importLigne, listePeriode, listeTypeColonne, jnlExo);
				}
			}
		}

		/// <summary>
		/// Per-line form of the situation date check in ControlerDatePiece. It also adds an Info
		/// anomaly, with the piece date as parameter.
		/// </summary>
		private static void ControlerJournalSituation(ImportLigneInfoStructurees importLigne, IList<PeriodeV1> listePeriode, List<TypeCol> listeTypeColonne, JournalIpaV1 jnlExo)
		{
			// The type pattern fails on null, so the anomaly is added when no open provisional
			// situation period exists or when DatePiece differs from its DtFin.
			if (jnlExo.TypeJournal == TypeJournalV1.Situation && !(listePeriode.FirstOrDefault(p => p.EstSituation && p.ModeAlimentationSituation == ModeAlimentationSituationV1.SituationProvisoire && p.EtatPeriode == EtatPeriodeV1.Ouverte) is PeriodeV1 periode && DateHelper.IsEqualTo(importLigne.DatePiece, periode.DtFin)))
			{
				var enumTypeColonne = EnumTypeColonne.DatPce;
				var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
				importLigne.ListeImportAnomalie.Add(ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(importLigne, AnomalieGravite.Info, libelleColonne, DescriptionAnomalie.DateDernierJourDeLaSituationPossible, importLigne.DatePiece.ToShortDateString()));
			}
		}

		/// <summary>
		/// Normalizes the debit/credit pair in place and returns the same instance, leaving at most
		/// one side holding a non-zero amount next to a zero.
		/// </summary>
		public static ImportLigneInfoStructurees ControlerMontantDebitEtCredit(ImportLigneInfoStructurees ligne)
		{
			// Both null becomes debit 0, so every line ends with at least one side set.
			if (ligne.MontantDebit == null && ligne.MontantCredit == null)
			{
				ligne.MontantDebit = 0;
			}
			// Example: debit 50 and credit 0 become debit 50 and credit null. With debit 0 and
			// credit 30, the next check sets the debit to null. Both 0 stay 0/0.
			if (ligne.MontantDebit != null && ligne.MontantDebit != 0 && ligne.MontantCredit == 0)
			{
				ligne.MontantCredit = null;
			}
			if (ligne.MontantCredit != null && ligne.MontantCredit != 0 && ligne.MontantDebit == 0)
			{
				ligne.MontantDebit = null;
			}
            return ligne;
		}

		/// <summary>
		/// Returns null unless the line is split. Callers add a non-null result to the entry
		/// themselves.
		/// </summary>
		public static ImportLigneInfoStructurees ControlerMontantDebitEtCredit(ImportLigneInfoStructurees ligne, TypeInterface typeInterface)
		{
            ImportLigneInfoStructurees ligneCopie = null;
			ligne = ControlerMontantDebitEtCredit(ligne);

            // Verification des montants
            if (ligne.MontantDebit != null && ligne.MontantCredit != null)
			{
				// Both sides must be non-zero. A 0 left on one side by the normalization does not
				// trigger a split.
				if (typeInterface == TypeInterface.DonneesCollaboratif && ligne.MontantDebit != 0 && ligne.MontantCredit != 0)
				{
					Guid ligneCopieId = Guid.NewGuid();

					// The copy keeps the credit fields and takes a new id. Its debit fields,
					// MontantDebit and MontantDebitDevise, are left unset in the initializer.
					ligneCopie = new ImportLigneInfoStructurees
					{
						DomaineId = ligne.DomaineId,
						Compte = ligne.Compte,
						CptCorrespondance = ligne.CptCorrespondance,
						CptContrepartie = ligne.CptContrepartie,
						CptCentralisateur = ligne.CptCentralisateur,
						DatePiece = ligne.DatePiece,
						DatePieceOrigine = ligne.DatePieceOrigine,
						DateOrigine = ligne.DateOrigine,
						ImportLigneId = ligneCopieId,
						DossierId = ligne.DossierId,
						ModeReglement = ligne.ModeReglement,
						CptContrepartieCorrespondance = ligne.CptContrepartieCorrespondance,
						CodeJnl = ligne.CodeJnl,
						CodeJnlCorrespondance = ligne.CodeJnlCorrespondance,
						MontantCredit = ligne.MontantCredit,
						ImportDossierId = ligne.ImportDossierId,
						CodeTva = ligne.CodeTva,
						CodeTvaCorrespondance = ligne.CodeTvaCorrespondance,
						DecoupeCorrespondance = ligne.DecoupeCorrespondance,
						CodeActivite = ligne.CodeActivite,
						ModeRgltCorrespondance = ligne.ModeRgltCorrespondance,
						LibelleCptCorrespondance = ligne.LibelleCptCorrespondance,
						LibelleCpt = ligne.LibelleCpt,
						CodeActiviteCorrespondance = ligne.CodeActiviteCorrespondance,
						ListeImportAnomalie = CreeListeAnomalie(ligne.ListeImportAnomalie, ligneCopieId),
						Numero = ligne.Numero,
						Date2 = ligne.Date2,
						NumeroLigneOrigine = ligne.NumeroLigneOrigine,
						TauxTva = ligne.TauxTva,
						Decoupe = ligne.Decoupe,
						CodeDevise = ligne.CodeDevise,
						LibelleCptContrepartie = ligne.LibelleCptContrepartie,
						NoFiscal = ligne.NoFiscal,
						LibelleActivite = ligne.LibelleActivite,
						TauxChangeDevise = ligne.TauxChangeDevise,
						MontantTva = ligne.MontantTva,
						CodeLettrage = ligne.CodeLettrage,
						DateValidation = ligne.DateValidation,
						NoLigneMvt = ligne.NoLigneMvt,
						DateEcheance = ligne.DateEcheance,
						Qte1 = ligne.Qte1,
						Qte2 = ligne.Qte2,
						MontantCreditDevise = ligne.MontantCreditDevise,
						TypeCptContrepartieId = ligne.TypeCptContrepartieId,
						EtatLigne = ligne.EtatLigne,
						Date1 = ligne.Date1,
						LibelleEcriture = ligne.LibelleEcriture,
						DatePointage = ligne.DatePointage,
						LibelleMouvement = ligne.LibelleMouvement,
						NoPiece = ligne.NoPiece,
						DocumentAssocie = ligne.DocumentAssocie,
						EcritureGenereeId = ligne.EcritureGenereeId,
						TypeCptCorrespondanceId = ligne.TypeCptCorrespondanceId,
						CleRupture = ligne.CleRupture,
						EstPointage = ligne.EstPointage,
						NoFacture = ligne.NoFacture,
						DateFacture = ligne.DateFacture,
						EstRuptureSolde = ligne.EstRuptureSolde
					};
					// Example: debit 100 and credit 40 leave the original with debit 100 and
					// credit null, and the copy carries credit 40.
					ligne.MontantCredit = null;
					ligne.MontantCreditDevise = null;
				}
			}

            return ligneCopie;

		}

		/// <summary>
		/// Clones each anomaly with a new AnomalieId and the copy's line id, so the two lines never
		/// share anomaly objects or ids.
		/// </summary>
		private static List<ImportDossierLigneAnomalie> CreeListeAnomalie(List<ImportDossierLigneAnomalie> listeAnomalie, Guid ligneId)
		{
			var listeAnomalieCopie = new List<ImportDossierLigneAnomalie>();
			foreach (var anomalie in listeAnomalie)
			{
				listeAnomalieCopie.Add(new ImportDossierLigneAnomalie
				{
					DomaineId = anomalie.DomaineId,
					AnomalieId = Guid.NewGuid(),
					ImportDossierId = anomalie.ImportDossierId,
					ImportLigneId = ligneId,
					DossierId = anomalie.DossierId,
					Champ = anomalie.Champ,
					IpaDescriptionAnomalie = anomalie.IpaDescriptionAnomalie,
					IpaAnomalieGravite = anomalie.IpaAnomalieGravite,
					Parametre = anomalie.Parametre
				});
			}
			return listeAnomalieCopie;
		}

		public static void ControlerModeReglement(ImportLigneInfoStructurees ligne, IList<ModeReglementCO> listeModeReglementDossier, List<TypeCol> listeTypeColonne)
		{
			// Codes are compared exactly against the dossier's payment modes. An empty or null
			// ModeRgltCorrespondance is never checked.
			if (EnumerableHelper.IsNotNullOrEmpty(ligne.ModeRgltCorrespondance) && !listeModeReglementDossier.Any(p => p.Code.Equals(ligne.ModeRgltCorrespondance)))
			{
				var enumTypeColonne = EnumTypeColonne.ModReg;
				var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
				var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligne);
				anomalie.Champ = libelleColonne;
				anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.ModeDeRglIntrouvableDossier;
				anomalie.IpaAnomalieGravite = AnomalieGravite.Avertissement;
				ligne.ListeImportAnomalie.Add(anomalie);
			}
		}

		/// <summary>
		/// The base and currency amounts are placed independently. Each pair is routed by sign:
		/// both totals non-negative, both non-positive, or mixed signs.
		/// </summary>
		private static void AlimenterMontantCreditDebit(ImportLigneInfoStructurees importLigne, decimal totalDebit, decimal totalCredit, decimal totalDebitDevise, decimal totalCreditDevise)
		{
			// When both totals are zero the first branch is taken, and it fills in nothing.
			if (totalDebit >= 0 && totalCredit >= 0)
			{
				AlimenterMontantsPositifs(importLigne, totalDebit, totalCredit);
			}
			else if (totalDebit <= 0 && totalCredit <= 0)
			{
				AlimenterMontantsNegatifs(importLigne, totalDebit, totalCredit);
			}
			else
			{
				AlimenterMontantMixte(importLigne, totalDebit, totalCredit);
			}
			if (totalDebitDevise >= 0 && totalCreditDevise >= 0)
			{
				AlimenterMontantsDevisePositifs(importLigne, totalDebitDevise, totalCreditDevise);
			}
			else if (totalDebitDevise <= 0 && totalCreditDevise <= 0)
			{
				AlimenterMontantsDeviseNegatifs(importLigne, totalDebitDevise, totalCreditDevise);
			}
			else
			{
				AlimenterMontantDeviseMixte(importLigne, totalDebitDevise, totalCreditDevise);
			}
		}

		/// <summary>
		/// The difference goes on the opposite side so the generated line offsets it. Example:
		/// debit 100 and credit 80 set MontantCredit 20, and equal totals set neither side.
		/// </summary>
		private static void AlimenterMontantsPositifs(ImportLigneInfoStructurees importLigne, decimal totalDebit, decimal totalCredit)
		{
			if (totalDebit > totalCredit)
			{
				importLigne.MontantCredit = totalDebit - totalCredit;
			}
			else if (totalDebit < totalCredit)
			{
				importLigne.MontantDebit = totalCredit - totalDebit;
			}
		}

		private static void AlimenterMontantsDevisePositifs(ImportLigneInfoStructurees importLigne, decimal totalDebitDevise, decimal totalCreditDevise)
		{
			if (totalDebitDevise > totalCreditDevise)
			{
				importLigne.MontantCreditDevise = totalDebitDevise - totalCreditDevise;
			}
			else if (totalDebitDevise < totalCreditDevise)
			{
				importLigne.MontantDebitDevise = totalCreditDevise - totalDebitDevise;
			}
		}

		/// <summary>
		/// Signs differ here. Example: debit 50 and credit −30 give 80 on the credit side, while
		/// debit −50 and credit 30 give 80 on the debit side.
		/// </summary>
		private static void AlimenterMontantMixte(ImportLigneInfoStructurees importLigne, decimal totalDebit, decimal totalCredit)
		{
			decimal totalMontant = totalDebit - totalCredit;
			if (totalMontant >= 0)
			{
				importLigne.MontantCredit = totalMontant;
			}
			else
			{
				importLigne.MontantDebit = System.Math.Abs(totalMontant);
			}
		}

		/// <summary>
		/// Both totals are zero or below. The difference is taken as the lower total minus the
		/// higher, so the amount written stays negative.
		/// </summary>
		private static void AlimenterMontantsNegatifs(ImportLigneInfoStructurees importLigne, decimal totalDebit, decimal totalCredit)
		{
			if (totalDebit > totalCredit)
			{
				importLigne.MontantDebit = totalCredit - totalDebit;
			}
			else if (totalDebit < totalCredit)
			{
				importLigne.MontantCredit = totalDebit - totalCredit;
			}
		}

		private static void AlimenterMontantsDeviseNegatifs(ImportLigneInfoStructurees importLigne, decimal totalDebitDevise, decimal totalCreditDevise)
		{
			if (totalDebitDevise > totalCreditDevise)
			{
				importLigne.MontantDebitDevise = totalCreditDevise - totalDebitDevise;
			}
			else if (totalDebitDevise < totalCreditDevise)
			{
				importLigne.MontantCreditDevise = totalDebitDevise - totalCreditDevise;
			}
		}

		private static void AlimenterMontantDeviseMixte(ImportLigneInfoStructurees importLigne, decimal totalDebitDevise, decimal totalCreditDevise)
		{
			decimal totalMontantDevise = totalDebitDevise - totalCreditDevise;
			if (totalMontantDevise >= 0)
			{
				importLigne.MontantCreditDevise = totalMontantDevise;
			}
			else
			{
				importLigne.MontantDebitDevise = System.Math.Abs(totalMontantDevise);
			}
		}

		/// <summary>
		/// Builds a generated line with no amounts. It copies identity and journal data from the
		/// last movement, and the caller fills the amounts in afterwards.
		/// </summary>
		private static ImportLigneInfoStructurees GenererLigne(ImportLigneInfoStructurees derniereLigneMouvement, string compteContrepartie, string numeroPiece, string libelleMouvement, string libelleEcriture, string libelleCptContrepartieEcriture)
		{
			return new ImportLigneInfoStructurees
			{
				DomaineId = derniereLigneMouvement.DomaineId,
				Compte = compteContrepartie,
				CptCorrespondance = compteContrepartie,
				DatePiece = derniereLigneMouvement.DatePiece,
				ImportLigneId = Guid.NewGuid(),
				DossierId = derniereLigneMouvement.DossierId,
				CodeJnl = derniereLigneMouvement.CodeJnl,
				CodeJnlCorrespondance = derniereLigneMouvement.CodeJnlCorrespondance,
				ImportDossierId = derniereLigneMouvement.ImportDossierId,
				NumeroLigneOrigine = 999999999,
				NoLigneMvt = derniereLigneMouvement.NoLigneMvt,
				EtatLigne = EtatLigne.Generee,
				LibelleEcriture = libelleEcriture,
				LibelleMouvement = libelleMouvement,
				NoPiece = numeroPiece,
				CleRupture = derniereLigneMouvement.CleRupture,
				EcritureGenereeId = derniereLigneMouvement.EcritureGenereeId,
				LibelleCptCorrespondance = libelleCptContrepartieEcriture,
				CodeDevise = derniereLigneMouvement.CodeDevise,
				TauxChangeDevise = derniereLigneMouvement.TauxChangeDevise
			};
		}

		/// <summary>
		/// Reports the control state of the line's account. On success it may fill in the
		/// centralizing account. Lines with no account or none found in listeEtatCompte are left as
		/// they are.
		/// </summary>
		public static void ControlerNumeroCompte(ImportLigneInfoStructurees ligneCourante, List<EtatControleCompteV1> listeEtatCompte, List<TypeCol> listeTypeColonne)
		{
			if (EnumerableHelper.IsNotNullOrEmpty(ligneCourante.CptCorrespondance))
			{
				// The first state whose Numero equals CptCorrespondance exactly is used.
				var compteControler = listeEtatCompte.FirstOrDefault(p => p.Numero.Equals(ligneCourante.CptCorrespondance));
				if (compteControler != null)
				{
					// The account type is set before any error branch, so it is updated even when
					// an anomaly follows.
					ModifierTypeComptePourLigneInfoStructurees(ligneCourante, compteControler.TypeCompte);
					if (compteControler.TypeErreurCompte == IpaTypeErreurCompteV1.AucunCompteCentralisateurPassage)
					{
						var enumTypeColonne = EnumTypeColonne.Cpt;
						var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
						var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligneCourante);
						anomalie.Champ = libelleColonne;
						anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.CentralisationDuCompte;
						anomalie.IpaAnomalieGravite = AnomalieGravite.Erreur;
						ligneCourante.ListeImportAnomalie.Add(anomalie);
					}
					else if (compteControler.TypeErreurCompte == IpaTypeErreurCompteV1.CompteCentralisateurIncoherenceTypeCompte)
					{
						var enumTypeColonne = EnumTypeColonne.Cpt;
						var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
						var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligneCourante);
						anomalie.Champ = libelleColonne;
						anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.TypeDeCompteDuCentralisateur;
						anomalie.IpaAnomalieGravite = AnomalieGravite.Avertissement;
						ligneCourante.ListeImportAnomalie.Add(anomalie);
					}
					else if (compteControler.TypeErreurCompte == IpaTypeErreurCompteV1.AucunCompteCentralisateur)
					{
						var enumTypeColonne = EnumTypeColonne.Cpt;
						var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
						var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligneCourante);
						anomalie.Champ = libelleColonne;
						anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.CompteCentralisateurIntrouvableAuDossier;
						anomalie.IpaAnomalieGravite = AnomalieGravite.Erreur;
						ligneCourante.ListeImportAnomalie.Add(anomalie);
					}
					else if (compteControler.TypeErreurCompte == IpaTypeErreurCompteV1.CompteIntrouvableAuDossier)
					{
						var enumTypeColonne = EnumTypeColonne.Cpt;
						var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
						var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligneCourante);
						anomalie.Champ = libelleColonne;
						anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.CompteOuCorrespondanceAbsentDossier;
						anomalie.IpaAnomalieGravite = AnomalieGravite.Erreur;
						ligneCourante.ListeImportAnomalie.Add(anomalie);
					}
					else if ((compteControler.TypeErreurCompte == IpaTypeErreurCompteV1.None))
					{
						// A centralizing account is assigned only when the state reports no error
						// and provides a non-empty number.
						if (EnumerableHelper.IsNotNullOrEmpty(compteControler.NumeroCentralisateur))
						{
							ligneCourante.CptCentralisateur = compteControler.NumeroCentralisateur;
						}
					}
				}
			}
		}

		/// <summary>
		/// Like ControlerNumeroCompte, but it also moves the line's state. An account type mismatch
		/// sets ARecuperer, and the two missing-centralizer errors set ANePasRecuperer.
		/// </summary>
		public static void ControlerNumeroCompteBase(ImportLigneInfoStructurees ligneCourante, List<EtatControleCompteV1> listeEtatCompte, List<TypeCol> listeTypeColonne)
		{
			if (EnumerableHelper.IsNotNullOrEmpty(ligneCourante.CptCorrespondance))
			{
				var compteControler = listeEtatCompte.FirstOrDefault(p => p.Numero.Equals(ligneCourante.CptCorrespondance));
				if (compteControler != null)
				{
					ModifierTypeComptePourLigneInfoStructurees(ligneCourante, compteControler.TypeCompte);
					// CompteIntrouvableAuDossier and None are not handled here, so no anomaly is
					// added, no state changes and no centralizer is set.
					if (compteControler.TypeErreurCompte == IpaTypeErreurCompteV1.CompteCentralisateurIncoherenceTypeCompte)
					{
						var enumTypeColonne = EnumTypeColonne.Cpt;
						var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
						var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligneCourante);
						anomalie.Champ = libelleColonne;
						anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.TypeDeCompteDuCentralisateur;
						anomalie.IpaAnomalieGravite = AnomalieGravite.Avertissement;
						ligneCourante.EtatLigne = EtatLigne.ARecuperer;
						ligneCourante.ListeImportAnomalie.Add(anomalie);
					}
					else if (compteControler.TypeErreurCompte == IpaTypeErreurCompteV1.AucunCompteCentralisateur)
					{
						var enumTypeColonne = EnumTypeColonne.Cpt;
						var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
						var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligneCourante);
						anomalie.Champ = libelleColonne;
						anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.CompteCentralisateurIntrouvableAuDossier;
						anomalie.IpaAnomalieGravite = AnomalieGravite.Erreur;
						ligneCourante.EtatLigne = EtatLigne.ANePasRecuperer;
						ligneCourante.ListeImportAnomalie.Add(anomalie);
					}
					else if (compteControler.TypeErreurCompte == IpaTypeErreurCompteV1.AucunCompteCentralisateurPassage)
					{
						var enumTypeColonne = EnumTypeColonne.Cpt;
						var libelleColonne = ControlerColonnesRules.ObtenirLibelleColonne(enumTypeColonne, listeTypeColonne);
						var anomalie = ImportDossierLigneAnomalieFactory.InitialiserImportDossierLigneAnomalie(ligneCourante);
						anomalie.Champ = libelleColonne;
						anomalie.IpaDescriptionAnomalie = DescriptionAnomalie.CentralisationDuCompte;
						anomalie.IpaAnomalieGravite = AnomalieGravite.Erreur;
						ligneCourante.EtatLigne = EtatLigne.ANePasRecuperer;
						ligneCourante.ListeImportAnomalie.Add(anomalie);
					}
				}
			}
		}

		/// <summary>
		/// Any other TypeCompteV1 value leaves TypeCptCorrespondanceId unchanged.
		/// </summary>
		public static void ModifierTypeComptePourLigneInfoStructurees(ImportLigneInfoStructurees ligneCourante, TypeCompteV1 typeCompte)
		{
			switch (typeCompte)
			{
				case TypeCompteV1.None:
					ligneCourante.TypeCptCorrespondanceId = TypeCompte.General;
					break;
				case TypeCompteV1.Fournisseur:
					ligneCourante.TypeCptCorrespondanceId = TypeCompte.Fournisseur;
					break;
				case TypeCompteV1.Client:
					ligneCourante.TypeCptCorrespondanceId = TypeCompte.Client;
					break;
			}
		}

		/// <summary>
		/// Priority: the entry's own counterpart account, then the journal's account when the flag
		/// is set, then the dossier interface account, the interface account, and a fixed default.
		/// </summary>
		private static string DeterminerCptContrepartieAUtiliser(string journalEcriture, string cptContrepartieEcriture, string cptContrepartieInterface, string cptContrepartieInterfaceDossier, bool estCptContrepartieJournal, IList<JournalIpaV1> listeJournalDossier, int tailleCompteDossier)
		{
			string cptContrepartie = "";
			// An account taken from the entry is returned unchanged. Only the fallback accounts
			// are resized to the dossier length.
			if (EnumerableHelper.IsNotNullOrEmpty(cptContrepartieEcriture))
			{
				cptContrepartie = cptContrepartieEcriture;
			}
			else
			{
				// The journal lookup uses an exact code match. A journal with no account falls
				// through to the next source.
				if (estCptContrepartieJournal)
				{
					if (EnumerableHelper.IsNullOrEmpty(cptContrepartie))
					{
						JournalIpaV1 jnlContrepartie = listeJournalDossier.FirstOrDefault(p => p.Code.Equals(journalEcriture));
						if (jnlContrepartie != null && EnumerableHelper.IsNotNullOrEmpty(jnlContrepartie.Compte))
						{
							cptContrepartie = jnlContrepartie.Compte;
						}
					}
				}
				if ((EnumerableHelper.IsNotNullOrEmpty(cptContrepartieInterfaceDossier)) && (EnumerableHelper.IsNullOrEmpty(cptContrepartie)))
				{
					cptContrepartie = cptContrepartieInterfaceDossier;
				}
				else if ((EnumerableHelper.IsNotNullOrEmpty(cptContrepartieInterface)) && (EnumerableHelper.IsNullOrEmpty(cptContrepartie)))
				{
					cptContrepartie = cptContrepartieInterface;
				}
				else if (EnumerableHelper.IsNullOrEmpty(cptContrepartie))
				{
					// Fixed default used when no source provides an account. It is resized below
					// like any other fallback.
					cptContrepartie = "478000";
				}
				// Example with a dossier length of 8: "47" becomes "47000000", and "4780001234"
				// becomes "47800012".
				cptContrepartie = TronquerOuCompleterParZeroCompte(cptContrepartie, tailleCompteDossier);
			}
			return cptContrepartie;
		}

		/// <summary>
		/// Both totals are rounded to two decimals before the exact comparison. Null counts as
		/// zero.
		/// </summary>
		private static bool EstEcritureEquilibree(decimal? totalDebit, decimal? totalCredit)
		{
			decimal totalDebitArrondi = totalDebit.GetValueOrDefault(0).ArrondirMontant(2);
			decimal totalCreditArrondi = totalCredit.GetValueOrDefault(0).ArrondirMontant(2);
			return totalDebitArrondi == totalCreditArrondi;
		}

		/// <summary>
		/// Builds the label of a generated line from the first break type in a fixed priority
		/// order, not from the order of listeRupture.
		/// </summary>
		private static string DeterminerLibelleMouvement(ImportLigneInfoStructurees ligneMouvement, List<TypeRupture> listeRupture)
		{
			string libelleMouvement = "";
			// With no break types, the label names the correspondence journal, for example
			// "Journal AC".
			if (EnumerableHelper.IsNullOrEmpty(listeRupture))
			{
				libelleMouvement = "Journal " + ligneMouvement.CodeJnlCorrespondance;
			}
			else
			{
				// Date is tested before DateMois, so a list holding both yields the day label. A
				// Date break with a null piece date yields "".
				if (listeRupture.Contains(TypeRupture.Date))
				{
					if (ligneMouvement.DatePiece != null)
					{
						libelleMouvement = "Date pièce " + ligneMouvement.DatePiece.Value.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
					}
				}
				else if (listeRupture.Contains(TypeRupture.DateMois))
				{
					libelleMouvement = "Mois ";
					if (ligneMouvement.DatePiece != null)
					{
						// Year then two-digit month, so March gives "Mois " followed by the year
						// and "03".
						libelleMouvement += ligneMouvement.DatePiece.Value.Year.ToString(CultureInfo.InvariantCulture);
						libelleMouvement += ligneMouvement.DatePiece.Value.Month.ToString("d2", CultureInfo.InvariantCulture);
					}
				}
				else if (listeRupture.Contains(TypeRupture.Numero))
				{
					libelleMouvement = "Numéro " + ligneMouvement.Numero;
				}
				else if (listeRupture.Contains(TypeRupture.NumeroPiece))
				{
					libelleMouvement = "Numéro de pièce " + ligneMouvement.NoPiece;
				}
				else if (listeRupture.Contains(TypeRupture.LibelleEcriture))
				{
					libelleMouvement = ligneMouvement.LibelleEcriture;
				}
				else if (listeRupture.Contains(TypeRupture.Mouvement))
				{
					libelleMouvement = ligneMouvement.LibelleMouvement;
				}
				else if (listeRupture.Contains(TypeRupture.RuptureSolde))
				{
					libelleMouvement = "Solde";
				}
			}
			return libelleMouvement;
		}

		/// <summary>
		/// Pads the account on the right with zeros or cuts it to tailleCompteDossier characters. A
		/// negative size makes Substring throw.
		/// </summary>
		private static string TronquerOuCompleterParZeroCompte(string compte, int tailleCompteDossier)
		{
			if (compte.Length > tailleCompteDossier)
			{
				compte = compte.Substring(0, tailleCompteDossier);
			}
			else if (compte.Length < tailleCompteDossier)
			{
				while (compte.Length < tailleCompteDossier)
				{
					compte += "0";
				}
			}
			return compte;
		}

		/// <summary>
		/// Builds one request per import for the account control service, with one entry per
		/// distinct account number.
		/// </summary>
		public ParamDonnerEtatControleCompteV1 CreeParamEtatCreationCompte(List<ImportLigneInfoStructurees> listeLigne, int tailleCompteDossier, Guid? dossierId, Guid exerciceId)
		{
			var paramEtatCompte = new ParamDonnerEtatControleCompteV1
			{
				DossierId = dossierId,
				ExerciceId = exerciceId,
				TailleNumeroCompte = tailleCompteDossier
			};
			var listeNumeroCompteACheck = new Dictionary<string, CompteAControlerV1>();
			foreach (var ligneIpa in listeLigne)
			{
				// Rejected lines and lines marked ANePasRecuperer are skipped. For duplicate
				// numbers the first line wins, so its type and centralizer are the ones sent.
				if (ligneIpa.EtatLigne != EtatLigne.Rejete && ligneIpa.EtatLigne != EtatLigne.ANePasRecuperer && EnumerableHelper.IsNotNullOrEmpty(ligneIpa.CptCorrespondance) && !listeNumeroCompteACheck.ContainsKey(ligneIpa.CptCorrespondance))
				{
					// A missing centralizer is sent as an empty string rather than null.
					var compte = new CompteAControlerV1 { Numero = ligneIpa.CptCorrespondance, NumeroCentralisateur = ligneIpa.CptCentralisateur ?? "" };
					// Other TypeCompte values leave the CompteAControlerV1 type at its default.
					switch (ligneIpa.TypeCptCorrespondanceId)
					{
						case TypeCompte.General:
							compte.TypeCompte = TypeCompteV1.None;
							break;
						case TypeCompte.Client:
							compte.TypeCompte = TypeCompteV1.Client;
							break;
						case TypeCompte.Fournisseur:
							compte.TypeCompte = TypeCompteV1.Fournisseur;
							break;
						default:
							break;
					}
					listeNumeroCompteACheck.Add(compte.Numero, compte);
				}
			}
			// Order follows the dictionary's insertion order, which is the order the accounts
			// first appear in the import while entries are only added.
			paramEtatCompte.ListeCompteACreer = listeNumeroCompteACheck.Values.ToList();
			return paramEtatCompte;
		}
	}

}
