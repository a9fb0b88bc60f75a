/*
 * Converts an incoming accounting entry and its movements into an internal Ecriture, reporting
 * every problem through a single BusinessResult. EcritureComptableVersEcriture resolves, in order,
 * the fiscal year, the journal and the optional counterpart account, then initialises the entry
 * and builds one Mouvement per incoming movement. Each Mouvement gets its account, VAT, analytic
 * lines, grouped TVATiers and due dates, with payment modes reused between consecutive due dates.
 * EcritureComptableV2VersEcriture runs that conversion first and then attaches the documents. The
 * private helpers write their errors into the caller's result, so a failure in one step can stop
 * later steps that check IsSuccess.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.CFGIP.General.Reglements;
using StatutReglementV1 = Lanlavik.Compta.External.ComptaGenerale.Consultations.GL.StatutReglementV1;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe EcritureComptableAdaptateur (l'adaptateur d'écriture comptable : lié à l'API J4_Multi)
    /// </summary>
    public static class EcritureComptableAdaptateur
    {
        /// <summary>
        /// Ajoute une erreur concernant l'écriture dans le résultat
        /// </summary>
        /// <param name="br"></param>
        /// <param name="ecriture"></param>
        /// <param name="complementMessageId"></param>
        /// <param name="complementInfos"></param>
        private static void AlimenterErreurDansBr(BusinessResult<Ecriture> br, IEcritureComptableV1 ecriture, String complementMessageId, params Object[] complementInfos)
        {
            // The complement text is resolved through the resources: with format arguments when at
            // least one is given, without them otherwise. Passing String.Empty as the only
            // argument, as the missing-journal case does, still counts as one argument and takes
            // the formatted path.
            String finDeMessage = complementMessageId;
            if (complementInfos != null && complementInfos.Length > 0)
            {
                finDeMessage = ApplicationResources.Instance.GetString(complementMessageId, complementInfos);
            }
            else
            {
                finDeMessage = ApplicationResources.Instance.GetString(complementMessageId);
            }

            // Two message templates exist: one that also shows the piece number, and one without
            // it when NoPiece is null or empty. Both record DonneeIntrouvable with the journal
            // code (empty text when missing), the short piece date and the resolved complement, so
            // every entry error names the entry it concerns.
            if (!String.IsNullOrEmpty(ecriture.NoPiece))
            {
                String messageErreur = "ComptaGenerale.Ecritures.EcritureComptableErreur.MessageErreurAvecPiece";
                br.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, messageErreur, (ecriture.Journal.IsNullOrEmpty() ? String.Empty : ecriture.Journal), ecriture.DatePiece.ToShortDateString(), ecriture.NoPiece, finDeMessage);
            }
            else
            {
                String messageErreur = "ComptaGenerale.Ecritures.EcritureComptableErreur.MessageErreurSansPiece";
                br.AddError(BusinessErrorKindsCompta.Common.DonneeIntrouvable, messageErreur, (ecriture.Journal.IsNullOrEmpty() ? String.Empty : ecriture.Journal), ecriture.DatePiece.ToShortDateString(), finDeMessage);
            }
        }
        
        /// <summary>
        /// Permet de transformer une EcritureComptable en Ecriture
        /// </summary>
        /// <param name="ecritureComptable"></param>
        public static BusinessResult<Ecriture> EcritureComptableVersEcriture(Guid dossierId, IEcritureComptableV1 ecritureComptable,
            IFournisseurDonneesEcriture fournisseurDonneesEcri, IFournisseurDonneesEcritureComptable fournisseurDonneesEcrzenmeDexble, IFournisseurDonneesEcritureAnalytique fournisseurAnalytique, IEcritureRulesManager ecritureRulesManager, 
            short tailleNoCompte, bool calculerNoPieceParJournal)
        {
            // A null input entry returns this result as it is, with no value and no error added by
            // this method.
            BusinessResult<Ecriture> br = new BusinessResult<Ecriture>();
            if (ecritureComptable != null)
            {
                #region Recherche de l'exercice
                Guid exerciceId = Guid.Empty;
                Guid journalId = Guid.Empty;
                // The -1 cast marks a provenance text that EnumHelper could not parse, so a bad
                // provenance does not stop the conversion and still reaches InitialiserEcriture.
                ProvenanceEcriture provenance = (ProvenanceEcriture)(-1);
                try
                {
                    provenance = EnumHelper.GetValueOfEnum<ProvenanceEcriture>(ecritureComptable.Provenance);
                }
                catch (Exception)
                {
                    provenance = (ProvenanceEcriture)(-1);
                }

                //Si on a un exo on le cherche
                if (ecritureComptable.CodeExercice > 0)
                {
                    // A positive year code is looked up first. If that year exists but is not
                    // open, exerciceId is still set and the error is recorded, so the date-based
                    // search below is skipped. If the year is not found, exerciceId stays empty
                    // and the date search takes over.
                    var exo = fournisseurDonneesEcrzenmeDexble.ChargerExerciceParCode(dossierId, ecritureComptable.CodeExercice);
                    br.Merge(exo);
                    if (br.IsSuccess && exo.Value != null)
                    {
                        exerciceId = exo.Value.Id;

                        //On ne permet d'utiliser que les exos dont l'état est ouvert
                        if(exo.Value.EtatExerciceId != EtatExercice.Ouvert)
                        {
                            AlimenterErreurDansBr(br, ecritureComptable, "ComptaGenerale.Ecritures.EcritureComptableErreur.ComplementExoNonOuvert");
                        }
                    }
                }

                //S'il n'y a pas d'exo on cherche par rapport à la date
                if (exerciceId.IsNullOrEmpty())
                {
                    // This fallback runs whenever no year id was found by code, including when
                    // CodeExercice is zero or negative. The list is loaded even if the result has
                    // already failed, but it is only used while the result is still successful.
                    var listeExo = fournisseurDonneesEcrzenmeDexble.ChargerListeExercice(dossierId);
                    br.Merge(listeExo);
                    if (br.IsSuccess && listeExo.Value != null)
                    {
                        // ExerciceRules.ObtenirExercice picks the year from the piece date; no
                        // matching year and a year that is not open give the same error.
                        Exercice exo = ExerciceRules.ObtenirExercice(listeExo.Value, ecritureComptable.DatePiece);
                        //On ne permet d'utiliser que les exos dont l'état est ouvert
                        if (exo == null || exo.EtatExerciceId != EtatExercice.Ouvert)
                        {
                            AlimenterErreurDansBr(br, ecritureComptable, "ComptaGenerale.Ecritures.EcritureComptableErreur.ComplementExoNonOuvert");
                        }
                        else
                        {
                            exerciceId = exo.Id;
                        }
                    }
                }

                #endregion

                #region Recherche du journal
                Journal journalMaj = null;
                // An empty journal code records the error with an empty argument. Once the result
                // has failed, the success check below skips the journal lookup entirely.
                if (String.IsNullOrEmpty(ecritureComptable.Journal))
                {
                    AlimenterErreurDansBr(br, ecritureComptable, "ComptaGenerale.Ecritures.EcritureComptableErreur.ComplementCodeJournalNonTrouve", String.Empty);
                }

                if (br.IsSuccess)
                {
                    // The journal is requested with the year found above and the account-number
                    // length.
                    var journal = fournisseurDonneesEcrzenmeDexble.ChargerCreerJournal(dossierId, exerciceId, ecritureComptable.Journal, tailleNoCompte);
                    br.Merge(journal);
                    if (br.IsSuccess && journal.Value != null)
                    {
                        journalId = journal.Value.Id;
                        journalMaj = journal.Value;
                    }
                    // This check runs even when the lookup merged its own errors, so a journal
                    // that cannot be resolved also adds the entry-level not-found message with the
                    // code that was asked for.
                    if (journalId.IsNullOrEmpty())
                    {
                        AlimenterErreurDansBr(br, ecritureComptable, "ComptaGenerale.Ecritures.EcritureComptableErreur.ComplementCodeJournalNonTrouve", ecritureComptable.Journal);
                    }
                }
                #endregion

                // Any failure in the year or journal steps ends the conversion here, before an
                // Ecriture is initialised, so the result has no value.
                if (!br.IsSuccess)
                {
                    return br;
                }

                Guid? compteContrePartieId = null;
                // The counterpart account is optional. A failed lookup is merged into the result
                // without an early return, and compteContrePartieId stays null.
                if (!String.IsNullOrEmpty(ecritureComptable.CompteContrepartie))
                {
                    var compte = fournisseurDonneesEcrzenmeDexble.ChargerCreerCompte(dossierId, exerciceId, ecritureComptable.CompteContrepartie, tailleNoCompte);
                    br.Merge(compte);
                    if (br.IsSuccess && compte.Value != null)
                    {
                        compteContrePartieId = compte.Value.Id;
                    }
                }
                #region Initialisation de l'écriture

                // The rules manager builds the Ecriture for the resolved dossier, year, journal,
                // piece date, creator, provenance and incoming id. Its value is stored in the
                // result even when it reports errors, so callers may get a partial entry.
                var ecriture = ecritureRulesManager.InitialiserEcriture(fournisseurDonneesEcri, dossierId, exerciceId, journalId, ecritureComptable.DatePiece, ecritureComptable.CollaCreation, provenance, ecritureComptable.Id);
                br.Merge(ecriture);
                br.Value = ecriture.Value;
                Ecriture myEcriture = br.Value;
                if (br.IsSuccess && br.Value != null)
                {
                    // The header fields are filled only when initialisation succeeded and returned
                    // an entry. Otherwise the movement loop still starts, and the success check
                    // after InitialiserMouvement returns at the first movement.
                    myEcriture.EcritureInfosBase.CompteContrepartieId = compteContrePartieId;
                    myEcriture.EcritureInfosBase.Libelle = ecritureComptable.Libelle;
                    myEcriture.EcritureInfosBase.NoPiece = ecritureComptable.NoPiece;

                    //On calcule / recalcule le prochain n° de pièce si :
                    //=> On utilise les compteurs au niveau du journal
                    //=> Aucun n° de piece renseigné
                    //=> On a pu charger le journal
                    //=> Le journal incrémente automatiquement les n° de pièce
                    if (calculerNoPieceParJournal
                        && String.IsNullOrEmpty(myEcriture.EcritureInfosBase.NoPiece)
                        && (journalMaj != null)
                        && journalMaj.EstIncrementNoPiece)
                    {
                        // The new piece number is derived from the journal's DernierNoPiece by
                        // NumeroPiece.IncrementerAutoNoPiece. A piece number already supplied by
                        // the caller is always kept.
                        NumeroPiece numeroPiece = new NumeroPiece(journalMaj.DernierNoPiece);
                        myEcriture.EcritureInfosBase.NoPiece = numeroPiece.IncrementerAutoNoPiece();
                    }

                    // The invoice date and the invoice number are copied together, and only when
                    // the date is present and passes SqlDateTimeValidate. An invoice number sent
                    // without a usable date is dropped, and a kept number goes through
                    // Tronquer(15).
                    if (ecritureComptable.DateFacture != null && ecritureComptable.DateFacture.HasValue && ecritureComptable.DateFacture.Value.SqlDateTimeValidate())
                    {
                        myEcriture.EcritureInfosSaisie.DateFacture = ecritureComptable.DateFacture;
                        myEcriture.EcritureInfosSaisie.NoFacture = ecritureComptable.NoFacture.Tronquer(15);
                    }
                    // An empty site leaves SiteCreation as InitialiserEcriture set it, while
                    // EstModifiable is always copied from the input.
                    if (!String.IsNullOrEmpty(ecritureComptable.Site))
                    {
                        myEcriture.EcritureInfosComplementaire.SiteCreation = ecritureComptable.Site;
                    }
                    myEcriture.EcritureInfosComplementaire.EstModifiable = ecritureComptable.EstModifiable;
                }
                #endregion
                Mouvement mouvement = null;
                //Parcours des mouvements de l'écriture
                foreach (var mvtComptable in ecritureComptable.Mouvements)
                {
                    // Each pass starts with no movement. A break further down leaves the loop and
                    // returns the result with the movements built so far.
                    mouvement = null;
                    #region Conversion des données de type Tier
                    Guid compteId = Guid.Empty;

                    // When the movement has no account code, compteId stays Guid.Empty and is
                    // passed as such to InitialiserMouvement.
                    if (!String.IsNullOrEmpty(mvtComptable.Compte))
                    {
                        var compte = fournisseurDonneesEcrzenmeDexble.ChargerCreerCompte(dossierId, exerciceId, mvtComptable.Compte, tailleNoCompte);
                        // A not-found violation from the first lookup is deliberately not merged,
                        // so it cannot fail the result before the retry with an adjusted number.
                        // Other violations are merged at once.
                        if (!compte.HasViolations(BusinessErrorKindsCompta.Common.DonneeIntrouvable))
                        {
                            br.Merge(compte);
                        }
                        // The retry happens only when nothing was found, the code length differs
                        // from tailleNoCompte and CompteRules does not treat the code as
                        // alphanumeric. For example, a three-character numeric code with a length
                        // of 8 is retried with the value from MettreAJourLongueurCompte, and that
                        // second lookup is merged in full.
                        if (compte.Value == null && tailleNoCompte != mvtComptable.Compte.Length)
                        {
                            if (!CompteRules.EstCompteAlpha(mvtComptable.Compte))
                            {
                                var compteMaj = CompteRules.MettreAJourLongueurCompte(mvtComptable.Compte, tailleNoCompte);
                                compte = fournisseurDonneesEcrzenmeDexble.ChargerCreerCompte(dossierId, exerciceId, compteMaj, tailleNoCompte);
                                br.Merge(compte);
                            }
                        }
                        // An account that is found is used only while the result is still
                        // successful. If the account is still missing, the not-found error is
                        // recorded and the break abandons all remaining movements.
                        if (br.IsSuccess && compte.Value != null)
                        {
                            compteId = compte.Value.Id;
                        }
                        else if (compte.Value == null)
                        {
                            AlimenterErreurDansBr(br, ecritureComptable, "ComptaGenerale.Ecritures.EcritureComptableErreur.ComplementCompteNonTrouve",mvtComptable.Compte);

                            //inutile de continuer le programme si on n'a pas trouve le compte
                            break;
                        }
                    }
                    // A direction other than Debit or Credit leaves the value at zero.
                    SensMontant sensMontant = (SensMontant)0;
                    switch (mvtComptable.SensMontant)
                    {
                        case SensMontantV1.Debit:
                            sensMontant = SensMontant.Debit;
                            break;
                        case SensMontantV1.Credit:
                            sensMontant = SensMontant.Credit;
                            break;
                    }
                    #endregion

                    #region Création mouvement complet
                    // The movement is created against the entry built above. Any failure so far,
                    // including one merged by this call, returns immediately, and a null movement
                    // also returns without adding an error.
                    var mouvementCompletVal = ecritureRulesManager.InitialiserMouvement(myEcriture, fournisseurDonneesEcri, compteId, mvtComptable.Montant, sensMontant, false, mvtComptable.Id);
                    br.Merge(mouvementCompletVal);
                    if (!br.IsSuccess)
                    {
                        return br;
                    }
                    mouvement = mouvementCompletVal.Value;
                    if (mouvement == null)
                    {
                        return br;
                    }

                    if (!String.IsNullOrEmpty(mvtComptable.Libelle))
                    {
                        mouvement.MvtInfosSaisie.Libelle = mvtComptable.Libelle;
                    }
                    #region CodeTva
                    // The VAT id is set only when the code is found and the result is still
                    // successful. The else branch also runs when the code exists but the result
                    // has already failed, and in both cases the remaining movements are abandoned.
                    if (!String.IsNullOrEmpty(mvtComptable.CodeTVA))
                    {
                        var brTVA = fournisseurDonneesEcrzenmeDexble.ChargerTVA(dossierId, mvtComptable.CodeTVA);
                        br.Merge(brTVA);
                        if (br.IsSuccess && brTVA.Value != null)
                        {
                            mouvement.MvtInfosTVA.TVAId = brTVA.Value.Id;
                        }
                        else
                        {
                            AlimenterErreurDansBr(br, ecritureComptable, "ComptaGenerale.Ecritures.EcritureComptableErreur.ComplementCodeTVANonTrouve", mvtComptable.CodeTVA);

                            //inutile de continuer le programme si on n'a pas trouve le code TVA
                            break; 
                        }
                    }
                    // The VAT rate is copied whenever the result is still successful, even when no
                    // VAT code was given.
                    if(br.IsSuccess)
                    {
                        mouvement.MvtInfosTVA.TauxTVA = mvtComptable.TauxTVA;
                    }
                    #endregion
                    // HT amount, quantities and dates are copied as received, null values
                    // included.
                    mouvement.MvtInfosTVA.MontantHT = mvtComptable.MontantHt;
                    mouvement.MvtInfosSaisie.Quantite1 = mvtComptable.Quantite1;
                    mouvement.MvtInfosSaisie.Quantite2 = mvtComptable.Quantite2;
                    mouvement.MvtInfosSaisie.Date1 = mvtComptable.Date1;
                    mouvement.MvtInfosSaisie.Date2 = mvtComptable.Date2;
                    // Qualifier values not listed here keep the value set by InitialiserMouvement.
                    switch (mvtComptable.QualifiantMvt)
                    {
                        case QualifiantMouvementV1.EcartDeChange:
                            mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvement.EcartDeChange;
                            break;
                        case QualifiantMouvementV1.RegularisationPort:
                            mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvement.RegularisationPort;
                            break;
                        case QualifiantMouvementV1.RegularisationMarchandise:
                            mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvement.RegularisationMarchandise;
                            break;
                        case QualifiantMouvementV1.RegularisationQuantite:
                            mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvement.RegularisationQuantite;
                            break;
                        case QualifiantMouvementV1.RegulProrataDeduction:
                            mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvement.RegulProrataDeduction;
                            break;
                        case QualifiantMouvementV1.RegulTVASurEncaissements:
                            mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvement.RegulTVASurEncaissements;
                            break;
                        case QualifiantMouvementV1.RemiseEscompte:
                            mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvement.RemiseEscompte;
                            break;
                        case QualifiantMouvementV1.Correction:
                            mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvement.Correction;
                            break;
                        case QualifiantMouvementV1.EcartValidationEchecance:
                            mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvement.EcartValidationEchecance;
                            break;
                        case QualifiantMouvementV1.TransfertRetrocession:
                            mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvement.TransfertRetrocession;
                            break;
                        case QualifiantMouvementV1.ResultatArrondi:
                            mouvement.MvtInfosSaisie.QualifiantMouvement = QualifiantMouvement.ResultatArrondi;
                            break;
                    }

                    // An empty number keeps whatever InitialiserMouvement put in Numero.
                    if (!String.IsNullOrEmpty(mvtComptable.Numero))
                    {
                        mouvement.MvtInfosSaisie.Numero = mvtComptable.Numero;
                    }

                    #endregion

                    #region Affectations analytiques
                    // The analytic list is always replaced, so lines set by InitialiserMouvement
                    // are discarded. Errors from the conversion are merged but do not stop the
                    // loop.
                    mouvement.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();
                    // The year id is read from the movement rather than from exerciceId.
                    var varLignesAnalytiques = TransformerLignesAnalytiques(mvtComptable, fournisseurAnalytique, mouvement.DossierId, mouvement.MvtInfosBase.ExerciceId);
                    br.Merge(varLignesAnalytiques);
                    if (varLignesAnalytiques.IsSuccess && varLignesAnalytiques.Value != null)
                    {
                        mouvement.ListeAffectationAnalytique.AddRange(varLignesAnalytiques.Value);
                    }
                    #endregion

                    #region Info TVATiers
                    if (mvtComptable.TVATiers != null)
                    {
                        // Grouped VAT rows are added to the movement, and a missing VAT code is
                        // written into br without stopping the loop.
                        MettreAJourTVATiers(ecritureComptable, fournisseurDonneesEcrzenmeDexble, br, mouvement, mvtComptable);
                    }
                    #endregion
                    #region EcheancesMouvement
                    if (mvtComptable.Echeances != null)
                    {
                        // Due dates are numbered from 1 in input order. modeReglementTrouveLast
                        // holds the last payment mode that was resolved, for reuse by the next due
                        // date of this movement.
                        int ordre = 1;
                        ModeReglementCO modeReglementTrouveLast = null;
                        foreach (var echeanceComptable in mvtComptable.Echeances)
                        {
                            // Each due date takes its date, blocked flag, amount and rate from the
                            // input. The dossier comes from the movement, and the year is the one
                            // resolved for the entry.
                            EcheanceMouvement echeanceMouvement = new EcheanceMouvement();
                            echeanceMouvement.DateEcheance = echeanceComptable.DateEcheance;
                            echeanceMouvement.DossierId = mouvement.DossierId;
                            echeanceMouvement.EstBloquee = echeanceComptable.EstBloque;
                            echeanceMouvement.ExerciceId = exerciceId;
                            // An empty EcheancePieceId gets a new Guid; otherwise the incoming id
                            // is kept.
                            if (echeanceComptable.EcheancePieceId.IsNullOrEmpty())
                            {
                                echeanceMouvement.Id = Guid.NewGuid();
                            }
                            else
                            {
                                echeanceMouvement.Id = echeanceComptable.EcheancePieceId;
                            }

                            //Gestion du modeReglement
                            ModeReglementCO modeReglementTrouve = null;
                            //On regarde si mode de règlement passé en paramètre est le même que le précédent foreach
                            //Si on utilise le même alors on garde la même grille analytique
                            if(modeReglementTrouveLast != null && !String.IsNullOrEmpty(echeanceComptable.ModeReglement))
                            {
                                //ON utilise le même code -> on arrête
                                if (String.Equals(modeReglementTrouveLast.Code.ToUpperInvariant(), echeanceComptable.ModeReglement.ToUpperInvariant()))
                                {
                                    modeReglementTrouve = modeReglementTrouveLast;
                                }
                                else
                                {
                                    // For a different code, the previous mode is still reused when
                                    // TypeReglementRules maps the code to the same TypeReglement.
                                    // For example, if "CHQ" resolved a mode, a next code of "chq"
                                    // reuses it through the case-insensitive comparison, with no
                                    // new lookup.
                                    var codeTypeModeReglement = TypeReglementRules.DonnerTypeReglement(echeanceComptable.ModeReglement);
                                    //On utilise le même type donc on considère le même mode de règlement
                                    if (codeTypeModeReglement != null
                                        && modeReglementTrouveLast.TypeReglement == codeTypeModeReglement.Value)
                                    {
                                        modeReglementTrouve = modeReglementTrouveLast;
                                    }
                                }
                            }

                            // Without a reusable mode, the full search in DonnerModeReglement
                            // runs, and it loads the dossier's payment modes on each call.
                            if (modeReglementTrouve == null)
                            {
                                modeReglementTrouve = DonnerModeReglement(echeanceComptable.ModeReglement, fournisseurDonneesEcrzenmeDexble, mouvement.DossierId);
                            }

                            // An unresolved code leaves ModeReglementId unset and keeps the
                            // previous mode as the reference for the next due date.
                            if (modeReglementTrouve != null)
                            {
                                echeanceMouvement.ModeReglementId = modeReglementTrouve.Id;
                                //On enregistre le dernier trouvé
                                modeReglementTrouveLast = modeReglementTrouve;
                            }
                            echeanceMouvement.Montant = echeanceComptable.Montant;
                            echeanceMouvement.MouvementId = mouvement.Id;
                            echeanceMouvement.Ordre = ordre;
                            // Statuses other than the three mapped below leave the zero value.
                            echeanceMouvement.StatutReglement = (StatutReglementEcheance)0;
                            switch (echeanceComptable.StatutReglement)
                            {
                                case StatutReglementV1.NonRegle:
                                    echeanceMouvement.StatutReglement = StatutReglementEcheance.AVenir;
                                    break;
                                case StatutReglementV1.Partiellement:

                                    echeanceMouvement.StatutReglement = StatutReglementEcheance.EnProgress;
                                    break;
                                case StatutReglementV1.Total:
                                    echeanceMouvement.StatutReglement = StatutReglementEcheance.Termine;
                                    break;
                            }
                            echeanceMouvement.Taux = echeanceComptable.Taux;
                            // The list is created on first use only, so due dates already set by
                            // InitialiserMouvement stay in front of the new ones.
                            if (mouvement.ListeEcheanceMouvement == null)
                            {
                                mouvement.ListeEcheanceMouvement = new List<EcheanceMouvement>();
                            }
                            mouvement.ListeEcheanceMouvement.Add(echeanceMouvement);

                            // The order counter increases for every due date, whether or not a
                            // payment mode was found.
                            ordre++;
                        }
                    }
                    #endregion
                }
            }
            return br;
        }

        /// <summary>
        /// Permet de transformer une EcritureComptable en Ecriture
        /// </summary>
        /// <param name="ecritureComptable"></param>
        public static BusinessResult<Ecriture> EcritureComptableV2VersEcriture(Guid dossierId, IEcritureComptableV2 ecritureComptable,
            IFournisseurDonneesEcriture fournisseurDonneesEcri, IFournisseurDonneesEcritureComptable fournisseurDonneesEcrzenmeDexble, IFournisseurDonneesEcritureAnalytique fournisseurAnalytique, IEcritureRulesManager ecritureRulesManager, 
            short tailleNoCompte, bool calculerNoPieceParJournal)
        {
            // The V2 input is converted first through the V1 path, which handles the year,
            // journal, movements and all their errors.
            BusinessResult<Ecriture> br = EcritureComptableVersEcriture(dossierId, ecritureComptable, fournisseurDonneesEcri, fournisseurDonneesEcrzenmeDexble, fournisseurAnalytique, ecritureRulesManager, tailleNoCompte, calculerNoPieceParJournal);

            // Whenever an entry exists, its document list is reset to empty, even when the
            // conversion failed, so no document from elsewhere remains attached.
            if (br.Value != null)
            {
                br.Value.ListeDocument = new List<Document>();
                
                // Documents are converted only after a successful conversion and when the input
                // list has at least one item.
                if (br.IsSuccess && ecritureComptable.ListeDocument.IsNotNullOrEmpty())
                {
                    var brDocuments = DocumentComptablesVersDocument(ecritureComptable.ListeDocument, br.Value);
                    br.Merge(brDocuments);
                    // A document error still leaves the documents converted before it in the list
                    // assigned here.
                    if (brDocuments.Value != null)
                    {
                        br.Value.ListeDocument = brDocuments.Value;
                    }
                }
            }

            return br;

        }

        /// <summary>
        /// Convertit une liste de document comptable en liste de document interne 
        /// </summary>
        /// <param name="documentComptables"></param>
        /// <returns></returns>
        public static BusinessResult<List<Document>> DocumentComptablesVersDocument(List<DocumentComptableV1> documentComptables, Ecriture ecriture)
        {
            // The list is placed in the result before the loop, so the caller receives the
            // documents converted up to the first invalid one.
            BusinessResult<List<Document>> br = new BusinessResult<List<Document>>();
            List<Document> listeDocuments = new List<Document>();
            br.Value = listeDocuments;

            foreach (var documentComptable in documentComptables)
            {
                // A document is kept only when it has an id, a file name and a ReferenceId. The
                // file name is trimmed, the date is local time, and the dossier and period come
                // from the converted entry.
                if (!documentComptable.Id.IsNullOrEmpty() && documentComptable.NomFichier.IsNotNullOrEmpty() && documentComptable.ReferenceId.IsNotNullOrEmpty())
                {
                    Document document = new Document
                    {
                        Id = documentComptable.Id,
                        DossierId = ecriture.DossierId,
                        NomFichier = documentComptable.NomFichier.Trim(),
                        DtModif = DateTime.Now,
                        ModeStockage = EnumModeStockageFichier.FileStream, // On travaille par défaut avec des GUIDs
                        TypeEmplacement = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.EnumTypeEmplacement.DocumentsDAO, // On travaille par défaut avec le chemin dans le GED
                        PeriodeId = ecriture.EcritureInfosBase.PeriodeId,
                        ReferenceId = documentComptable.ReferenceId
                    };

                    listeDocuments.Add(document);
                    continue;
                }

                // The first incomplete document adds a DonneeIncorrecte error and stops the loop,
                // so documents after it are neither converted nor checked.
                br.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.DocumentComptableErreur.MessageErreurDocumentComptableDonneesManquante"));
                break;
            }

            return br;
        }

        /// <summary>
        /// Permet de mettre à jour la liste des TVATiers dans les mouvements crées
        /// </summary>
        /// <param name="ecritureComptable"></param>
        /// <param name="fournisseurDonneesEcrzenmeDexble"></param>
        /// <param name="br"></param>
        /// <param name="mouvement"></param>
        /// <param name="mouvementComptable"></param>
        public static void MettreAJourTVATiers(
            IEcritureComptableV1 ecritureComptable,
            IFournisseurDonneesEcritureComptable fournisseurDonneesEcrzenmeDexble,
            BusinessResult<Ecriture> br, Mouvement mouvement, IMouvementComptableV1 mouvementComptable)
        {
            // Rows with the same VAT code (case ignored under the current culture) and the same
            // rate are merged into one. The first row of each group is kept as given, and the
            // amounts of later rows are added into that same input object, which modifies the
            // caller's data.
            List<ITVATiersV1> listeTVATiersGroupee = new List<ITVATiersV1>();
            //On regroupe les TVAs tiers qui ont :
            //Le même code TVA
            //Le même taux
            foreach (var item in mouvementComptable.TVATiers)
            {
                // The search is linear over the rows grouped so far, so each input row is compared
                // with every distinct code and rate pair already kept.
                var tvaDeja = listeTVATiersGroupee.FirstOrDefault(tva =>
                {
                    if (String.Equals(tva.CodeTVA, item.CodeTVA, StringComparison.CurrentCultureIgnoreCase)
                    && tva.Taux == item.Taux)
                    {
                        return true;
                    }
                    return false;
                });
                //Le taux existe déjà -> mise à jour des montants
                if (tvaDeja == null)
                {
                    listeTVATiersGroupee.Add(item);
                }
                else
                {
                    // All four amounts are combined with DecimalHelper.Add, so a group carries the
                    // totals of its rows before netting.
                    tvaDeja.MontantHTCredit = DecimalHelper.Add(tvaDeja.MontantHTCredit, item.MontantHTCredit);
                    tvaDeja.MontantHTDebit = DecimalHelper.Add(tvaDeja.MontantHTDebit, item.MontantHTDebit);
                    tvaDeja.MontantTVACredit = DecimalHelper.Add(tvaDeja.MontantTVACredit, item.MontantTVACredit);
                    tvaDeja.MontantTVADebit = DecimalHelper.Add(tvaDeja.MontantTVADebit, item.MontantTVADebit);
                }
            }

            foreach (var tvaTiers in listeTVATiersGroupee)
            {
                // Each grouped row becomes a new TVATiers with a fresh id on every call, linked to
                // the movement and its dossier.
                TVATiers tvaTier = new TVATiers();
                tvaTier.DossierId = mouvement.DossierId;
                tvaTier.EstIgnore = tvaTiers.EstIgnore;
                tvaTier.Id = Guid.NewGuid();
                //Si on a que des valeurs positives on les utilisent telles quelles
                if (tvaTiers.MontantHTCredit != null)
                {
                    // The HT amount is netted to one side. For example, debit 100 and credit 30
                    // give debit 70, and debit 30 and credit 100 give credit 70. With only a
                    // credit, the credit is copied; otherwise the debit is copied as it is, even
                    // when null.
                    if (tvaTiers.MontantHTDebit != null)
                    {
                        //Si on a Debit et Crédit on fait Debit - Crédit
                        var diffMontant = (tvaTiers.MontantHTDebit.Value - tvaTiers.MontantHTCredit.Value);
                        //si le résultat est positif ou nul on utilise MontantHTDebit
                        if (diffMontant >= 0)
                        {
                            tvaTier.MontantHTDebit = diffMontant;
                        }
                        else
                        {
                            //Sinon on crée une valeur positive pour le MontantHTCredit
                            tvaTier.MontantHTCredit = -diffMontant;
                        }
                    }
                    else
                    {
                        tvaTier.MontantHTCredit = tvaTiers.MontantHTCredit;
                    }
                }
                else
                {
                    tvaTier.MontantHTDebit = tvaTiers.MontantHTDebit;
                }
                // The VAT amounts follow the same netting rule as the HT amounts. For example,
                // debit 20 and credit 20 give a debit of 0, because a zero difference falls on the
                // debit side.
                if (tvaTiers.MontantTVACredit != null)
                {
                    if (tvaTiers.MontantTVADebit != null)
                    {
                        //Si on a Debit et Crédit on fait Debit - Crédit
                        var diffMontant = (tvaTiers.MontantTVADebit.Value - tvaTiers.MontantTVACredit.Value);
                        //si le résultat est positif ou nul on utilise MontantTVADebit
                        if (diffMontant >= 0)
                        {
                            tvaTier.MontantTVADebit = diffMontant;
                        }
                        else
                        {
                            //Sinon on crée une valeur positive pour le MontantTVACredit
                            tvaTier.MontantTVACredit = -diffMontant;
                        }
                    }
                    else
                    {
                        tvaTier.MontantTVACredit = tvaTiers.MontantTVACredit;
                    }
                }
                else
                {
                    tvaTier.MontantTVADebit = tvaTiers.MontantTVADebit;
                }

                // Line count and rate come from the grouped row. The rate is the group's shared
                // rate, since grouping required equal rates.
                tvaTier.MouvementId = mouvement.Id;
                tvaTier.NbLigneTiers = tvaTiers.NbLigneTiers;
                tvaTier.Taux = tvaTiers.Taux;

                // The VAT code is loaded again for each grouped row. Its result is merged only
                // when the code was found while br had already failed; a missing code adds the
                // entry-level not-found message instead.
                var tvaRecupere = fournisseurDonneesEcrzenmeDexble.ChargerTVA(mouvement.DossierId, tvaTiers.CodeTVA);
                if (br.IsSuccess && tvaRecupere.Value != null)
                {
                    tvaTier.TvaId = tvaRecupere.Value.Id;
                }
                else
                {
                    if (tvaRecupere.Value == null)
                    {
                        AlimenterErreurDansBr(br, ecritureComptable, "ComptaGenerale.Ecritures.EcritureComptableErreur.ComplementCodeTVANonTrouve", tvaTiers.CodeTVA);
                    }
                    else
                    {
                        br.Merge(tvaRecupere);
                    }

                }

                // The input value is compared as an int, so -1 means no mode and gives null. A
                // value that matches none of the cases keeps the default of the new TVATiers.
                switch ((int)tvaTiers.ModeTraitementEncais)
                {
                    case -1:
                        tvaTier.ModeTraitementEncais = null;
                        break;
                    case (int)ModeTraitementEncais.Calcul:
                        tvaTier.ModeTraitementEncais = ModeTraitementEncais.Calcul;
                        break;
                    case (int)ModeTraitementEncais.Mouvement:
                        tvaTier.ModeTraitementEncais = ModeTraitementEncais.Mouvement;
                        break;
                    case (int)ModeTraitementEncais.Manuel:
                        tvaTier.ModeTraitementEncais = ModeTraitementEncais.Manuel;
                        break;
                    case (int)ModeTraitementEncais.Defaut:
                        tvaTier.ModeTraitementEncais = ModeTraitementEncais.Defaut;
                        break;
                }

                // Rows are appended, so any TVATiers already on the movement are kept.
                if (mouvement.ListeTVATiers == null)
                {
                    mouvement.ListeTVATiers = new List<TVATiers>();
                }
                mouvement.ListeTVATiers.Add(tvaTier);
            }
        }


        /// <summary>
        /// Permet de connaître le mode de reglement
        /// </summary>
        /// <param name="codeReglement"></param>
        /// <returns></returns>
        private static ModeReglementCO DonnerModeReglement(String codeReglement, IFournisseurDonneesEcritureComptable fournisseurEcrzenmeDexble, Guid dossierId)
        {
            //Si pas de mode de règlement on ne cherche pas le type de règlement
            if (String.IsNullOrEmpty(codeReglement))
            {
                // A missing code means no mode, and the dossier's modes are not loaded.
                return null;
            }
            //Récupération de la liste des modes de règlement
            List<ModeReglementCO> listeModeReglement = fournisseurEcrzenmeDexble.ChargerListeModeReglement(dossierId).Value;
            //Pas de mode de règlement -> aucun mode trouvé
            if(listeModeReglement == null || listeModeReglement.Count == 0)
            {
                // Only the Value of the load is used. Its errors are not reported, so a failed
                // load behaves like an empty list and returns null.
                return null;
            }
            //Recherche du mode de règlement à partir du code
            ModeReglementCO modeReglementParCode = listeModeReglement.FirstOrDefault(m => String.Equals(m.Code.ToUpperInvariant(), codeReglement.ToUpperInvariant()));
            // An exact code match, with both sides upper-cased under the invariant culture, takes
            // priority over any match by type.
            if (modeReglementParCode != null)
            {
                return modeReglementParCode;
            }

            //On cherche par le type de code

            //Recherche du code type à partir du code
            TypeReglement? resultat = TypeReglementRules.DonnerTypeReglement(codeReglement);

            // A code that TypeReglementRules cannot map to a type gives no mode.
            if (resultat == null)
            {
                //Aucun type -> trouve null
                return null;
            }

            // The fallback returns the first mode in list order with the same payment type. For
            // example, an unknown code that maps to the cheque type picks the first cheque mode of
            // the dossier.
            ModeReglementCO modeReglementParType = listeModeReglement.FirstOrDefault(m => m.TypeReglement == resultat);

            return modeReglementParType;
        }

        /// <summary>
        /// Permet de transformer les lignes analytiques d'un mouvement en lignes d'affectation analytiques
        /// </summary>
        /// <param name="mouvementComptable"></param>
        /// <returns></returns>
        private static BusinessResult<List<LigneAffectationAnalytique>> TransformerLignesAnalytiques(IMouvementComptableV1 mouvementComptable, IFournisseurDonneesEcritureAnalytique fournisseur, Guid dossierId, Guid exerciceId)
        {
            // The result starts with an empty list, so a movement without analytic lines gives an
            // empty, non-null value.
            BusinessResult<List<LigneAffectationAnalytique>> br = new BusinessResult<List<LigneAffectationAnalytique>>();
            br.Value = new List<LigneAffectationAnalytique>();

            // Orders are given only to lines that are accepted. For example, three input lines
            // where the second gives null are numbered 1 and 2.
            int ordre = 1;

            if (mouvementComptable.AffectationsAnalytiques != null)
            {
                foreach (var item in mouvementComptable.AffectationsAnalytiques)
                {
                    // Each incoming analytic line is copied into the CodeAnalytique adapter so
                    // that it can go through the bank-statement transformation.
                    CodeAnalytique tmp = new CodeAnalytique();
                    tmp.CodeActivite = item.CodeActivite;
                    tmp.CodeDecoupe = item.CodeDecoupe;
                    tmp.EstProrata = item.EstProrata;
                    tmp.Libelle = item.Libelle;
                    tmp.Pourcentage = item.Pourcentage;

                    // The transformation writes its errors directly into br. Once br has failed,
                    // later lines are still transformed but no longer added, and only the lines
                    // accepted before the failure are returned.
                    var lignes = ImportReleveBancaireTransformation.TransformerEnLigneAnalytique(fournisseur, dossierId, exerciceId, br, tmp);
                    if (br.IsSuccess && lignes != null)
                    {
                        lignes.Ordre = ordre++;
                        br.Value.Add(lignes);
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Plain property holder implementing IAnalytiqueReleveBancaire, used only to pass a
        /// movement's activity, split, label, percentage and prorata flag to
        /// ImportReleveBancaireTransformation.
        /// </summary>
        private class CodeAnalytique : IAnalytiqueReleveBancaire
        {

            public string CodeActivite
            {
                get;
                set;
            }

            public string CodeDecoupe
            {
                get;
                set;
            }

            public string Libelle
            {
                get;
                set;
            }

            public decimal? Pourcentage
            {
                get;
                set;
            }

            public bool EstProrata
            {
                get;
                set;
            }
        }
    }
}
