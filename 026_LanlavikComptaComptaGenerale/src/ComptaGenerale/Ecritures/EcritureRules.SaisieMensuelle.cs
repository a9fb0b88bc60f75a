using System;
using System.Collections.Generic;
using System.Text;
using System.Transactions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Partie des règles concernant les écritures
    /// </summary>
    public partial class EcritureRules
    {
        /// <summary>
        /// Donner le montant du solde réel d'une écriture dans le cas où on a des montants au débit, au crédit, ou des montants aux deux endroits
        /// </summary>
        /// <param name="montantDebit">Montant débit </param>
        /// <param name="montantCredit">Montant Crédit</param>
        /// <param name="nbDecimal">Nombre de décimale</param>
        /// <returns>Le montant du solde réel formaté ou le message d'écriture soldée</returns>
        public static string DonnerSoldeMontantReel(decimal? montantDebit, decimal? montantCredit, int nbDecimal)
        {
            string montantSoldeReel = string.Empty;
            if (montantDebit.HasValue && !montantCredit.HasValue)
            {
                // Only a debit amount is present: the debit is shown as-is, even when it is zero
                // or negative, with no netting against a credit.
                return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.SoldeEcritureDebit", System.Globalization.CultureInfo.CurrentUICulture, montantDebit.Value.ToStringMontantFormate(nbDecimal));
            }
            if (!montantDebit.HasValue && montantCredit.HasValue)
            {
                return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.SoldeEcritureCredit", System.Globalization.CultureInfo.CurrentUICulture, montantCredit.Value.ToStringMontantFormate(nbDecimal));
            }

            // Both amounts are present, or neither. A missing side counts as zero, so with both
            // null the balanced branch below shows a zero debit.
            decimal montDebit = montantDebit.HasValue ? montantDebit.Value : 0;
            decimal montCredit = montantCredit.HasValue ? montantCredit.Value : 0;
            // The net is always shown as a positive amount under the side that dominates. For
            // example, debit 150 and credit 100 shows a debit of 50; debit 100 and credit 150
            // shows a credit of 50.
            if (montDebit > montCredit)
            {
                montantSoldeReel = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.SoldeEcritureDebit", System.Globalization.CultureInfo.CurrentUICulture, (montDebit - montCredit).ToStringMontantFormate(nbDecimal));
            }
            else if (montDebit < montCredit)
            {
                montantSoldeReel = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.SoldeEcritureCredit", System.Globalization.CultureInfo.CurrentUICulture, (montCredit - montDebit).ToStringMontantFormate(nbDecimal));
            }
            else
            {
                // A balanced entry is shown under the debit label with a zero amount, formatted to
                // nbDecimal places.
                montantSoldeReel = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieSurPieceForm.SoldeEcritureDebit", System.Globalization.CultureInfo.CurrentUICulture, (0M).ToStringMontantFormate(nbDecimal));
            }

            return montantSoldeReel;
        }

        /// <summary>
        /// Donner la contre-passation d'un montant
        /// </summary>
        /// <param name="montantDebit">Montant débit</param>
        /// <param name="montantCredit">Montant credit</param>
        /// <param name="montantContrePasse">Montant de la contre-passation</param>
        /// <param name="sensMontantContrePasse">Sens du montant de la contre-passation</param>
        public static void DonnerContrePassation(decimal? montantDebit, decimal? montantCredit, out decimal montantContrePasse, out Enumerations.SensMontant sensMontantContrePasse)
        {
            // Both out values must be set on every path, so a zero debit is the starting value.
            montantContrePasse = 0;
            sensMontantContrePasse = Enumerations.SensMontant.Debit;
            // Debit takes priority: when both amounts have a value, the credit is ignored and the
            // debit amount is returned in the debit direction.
            if (montantDebit.HasValue)
            {
                montantContrePasse = montantDebit.Value;
                sensMontantContrePasse = Enumerations.SensMontant.Debit;
            }
            else
            {
                // When montantDebit is null, montantCredit must have a value. If both are null,
                // reading Value throws InvalidOperationException.
                montantContrePasse = montantCredit.Value;
                sensMontantContrePasse = Enumerations.SensMontant.Credit;
            }
        }

        /// <summary>
        /// Permet de savoir si deux montants sont égaux à à peu près près...
        /// </summary>
        /// <param name="montant">Montant1</param>
        /// <param name="montant2">Montant2</param>
        /// <param name="nbDecimalSignificatif">Nombre de décimal significatif</param>
        /// <returns>Montant1 = Montant2 à près</returns>
        public static bool EstMontantDansFourchette(decimal montant, decimal montant2, int nbDecimalSignificatif)
        {
            // The tolerance is 10^-n for n significant decimals. For example, n = 2 gives 0.01, so
            // 10.004 and 10.01 match (gap 0.006), while 10.00 and 10.02 do not. With n <= 0 the
            // tolerance stays zero and only exact equality matches.
            decimal decFourchette = 0;

            if (nbDecimalSignificatif > 0)
            {
                decFourchette = 1;
                for (int i = 0; i < nbDecimalSignificatif; i++)
                {
                    // The power of ten is built with decimal arithmetic so that the reciprocal
                    // below is exact. Because the bound is inclusive, a gap of exactly one unit at
                    // the last decimal still counts as equal.
                    decFourchette = decFourchette * 10M;
                }
                decFourchette = 1 / decFourchette;
            }

            return System.Math.Abs(montant - montant2) <= decFourchette;
        }

        /// <summary>
        /// Retourner le libellé à partir du mouvement de référence selon le paramétrage osoinformation
        /// </summary>
        /// <param name="libelleMvtReference">Libellé du mouvement de référence automatique par défaut</param>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="fournisseurDonnees">Fournisseur de données</param>
        /// <param name="compteId">Identifiant de unité de compte associée au mouvement TVA</param>
        public static BusinessResult<string> ReprendreLibelleMvtTVA(string libelleMvtReference, Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees, Guid compteId)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            BusinessResult<ParamSaisieEcritures> paramEcritureR = fournisseurDonnees.DonnerParamEcriture();
            result.Merge(paramEcritureR);

            // When the entry settings cannot be read, or are null, Value stays at its default and
            // the caller keeps its own label.
            if (result.IsSuccess && paramEcritureR.Value != null)
            {
                switch (paramEcritureR.Value.ModeAlimentationLibelleRepriseTVA)
                {
                    // This mode leaves Value unset, so the TVA line gets no label from the
                    // reference line.
                    case ModeAlimentationLibelleSaisie.AChaqueElement:

                        break;
                    case ModeAlimentationLibelleSaisie.Premier:

                        result.Value = libelleMvtReference;
                        break;
                    case ModeAlimentationLibelleSaisie.PremierElement:

                        // An entry with no line yet leaves Value unset.
                        if (ecriture.ListeMouvement != null && ecriture.ListeMouvement.Count > 0 && ecriture.ListeMouvement[0] != null)
                        {
                            result.Value = ecriture.ListeMouvement[0].MvtInfosSaisie.Libelle;
                        }
                        break;
                    case ModeAlimentationLibelleSaisie.PremierCompte:

                        // The account is read with only its label content, which is the single
                        // field used here.
                        BusinessResult<Compte> compteR = fournisseurDonnees.DonnerCompte(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, compteId, NiveauContenuCompte.Exercice);
                        result.Merge(compteR);
                        // A failure to read the account is merged into the result, but Value stays
                        // unset rather than falling back to another mode.
                        if (compteR.IsSuccess && compteR.Value != null && compteR.Value.CompteParamSaisie != null)
                        {
                            result.Value = compteR.Value.CompteParamSaisie.Libelle;
                        }
                        break;
                    default:
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Déterminer si l'écriture passée en paramètre concerne un journal de saisie mensuelle
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="fournisseurDonnees">Fournisseur de données des écritures</param>
        /// <returns>Ecriture de saisie mensuelle?</returns>
        public virtual BusinessResult<bool> EstJournalSaisieMensuelle(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            BusinessResult<bool> estJournalSaisieMensuelle = new BusinessResult<bool>();
            // Defaults to false, so a journal that cannot be found counts as not monthly; a read
            // error is still reported through Merge.
            estJournalSaisieMensuelle.Value = false;
            BusinessResult<Journal> journalR = fournisseurDonnees.DonnerJournal(dossierId, exerciceId, journalId);
            estJournalSaisieMensuelle.Merge(journalR);
            if (journalR.IsSuccess && journalR.Value != null)
            {
                estJournalSaisieMensuelle.Value = journalR.Value.EstMensuel;
            }

            return estJournalSaisieMensuelle;
        }

        /// <summary>
        /// Déterminer si l'écriture passée en paramètre est une écriture de saisie mensuelle 
        /// </summary>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Ecriture de saisie mensuelle?</returns>
        public virtual BusinessResult<bool> EstSaisieMensuelle(ProvenanceEcriture provenance, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> estMensuelR = new BusinessResult<bool>();
            estMensuelR.Value = false;
            // Entries from the payroll manager are always treated as monthly input, whatever the
            // journal's own setting, and no journal read is made for them.
            if (provenance == ProvenanceEcriture.GestionnaireSalaire)
            {
                estMensuelR.Value = true;
            }
            else
            {
                // The whole result is replaced, so any state set above is dropped and the journal
                // lookup's messages and success flag pass straight through.
                estMensuelR = EstJournalSaisieMensuelle(dossierId, exerciceId, journalId, fournisseur);
            }
            return estMensuelR;
        }

        /// <summary>
        /// Déterminer si l'écriture passée en paramètre est une écriture de saisie mensuelle hors situation
        /// </summary>
        /// <param name="provenance">Provenance de l'écriture</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Ecriture de saisie mensuelle hors situation?</returns>
        public virtual BusinessResult<bool> EstSaisieMensuelleHorsSituation(ProvenanceEcriture provenance, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> estMensuelHorsSituationR = new BusinessResult<bool>();
            estMensuelHorsSituationR.Value = false;
            BusinessResult<bool> estMensuelR = this.EstSaisieMensuelle(provenance, dossierId, exerciceId, journalId, fournisseur);
            estMensuelHorsSituationR.Merge(estMensuelR);

            // The journal is read a second time because the monthly check only returns a flag, not
            // the journal. Situation journals are excluded even when they are monthly.
            if (estMensuelR.IsSuccess && estMensuelR.Value == true)
            {
                BusinessResult<Journal> journalR = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
                estMensuelHorsSituationR.Merge(journalR);

                if (journalR.IsSuccess && journalR.Value != null)
                {
                    if (journalR.Value.TypeJournal != TypeJournal.Situation)
                    {
                        estMensuelHorsSituationR.Value = true;
                    }
                }
            }

            return estMensuelHorsSituationR;
        }

        #region Méthodes privées

        /// <summary>
        /// Faut-il demander une confirmation au sujet du mouvement HT sans équivalent TVA correspondant
        /// </summary>
        /// <param name="mvtSansEquivalent">Mouvement HT pour lequel aucun équivalent TVA n'a été trouvé</param>
        /// <param name="codeTva">Code TVA pour lequel aucun équivalent TVA n'a été trouvé</param>
        /// <param name="appelant">Module appelant</param>
        /// <returns>Oui/Non</returns>
        internal bool ConfirmerMvtHTSansEquivalentTVA(Mouvement mvtSansEquivalent, string codeTva, Enumerations.ModuleAppelant appelant)
        {
            // With no subscriber there is no one to ask, so the HT line without a TVA equivalent
            // is accepted by default.
            if (this.ConfirmationMvtHTSansEquivalentTVAEvent == null)
            {
                return true;
            }

            string ressourceMessageComptabilisation = "ComptaGenerale.Ecritures.EcrituresErrors.ConfirmationMvtHTSansEquivalentTVA";
            // Data migration uses a different message resource, with the same arguments.
            if (appelant == Enumerations.ModuleAppelant.MigrationDonneesStandards)
            {
                ressourceMessageComptabilisation = "ComptaGenerale.Ecritures.EcrituresErrors.ConfirmationMvtHTSansEquivalentTVAColla";
            }

            ConfirmationEventArgs eventArg = new ConfirmationEventArgs(ressourceMessageComptabilisation, new object[] { codeTva, mvtSansEquivalent.MvtInfosTVA.TauxTVA, mvtSansEquivalent.MvtInfosBase.NoOrdre });
            // The handler answers by setting Continuer on the event arguments. The event is raised
            // synchronously, so the value is read only after every subscriber has run.
            this.ConfirmationMvtHTSansEquivalentTVAEvent(this, eventArg);
            return eventArg.Continuer;
        }
        #endregion

        /// <summary>
        /// Donner le solde d'un compte et le solde de l'écriture en saisie mensuelle
        /// </summary>
        /// <param name="resultatCalculCptBalance">Résultat du calcul du solde d'un compte</param>
        /// <param name="totalDebitEcriture">Montant débit de l'écriture</param>
        /// <param name="totalCreditEcriture">Montant credit de l'écriture</param>
        /// <param name="nbDecimale">Nb de decimales</param>
        /// <returns>Libelle du solde</returns>
        public static string DonnerSoldeCompteSaisieMensuelle(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ResultatCalculCptBalance resultatCalculCptBalance, decimal? totalDebitEcriture, decimal? totalCreditEcriture, short nbDecimale)
        {
            string soldeCpt = string.Empty;

            // The account's existing balance is added to the side of the entry total that matches
            // the balance direction. A balance type other than creditor or debtor adds nothing.
            decimal? debit = totalDebitEcriture;
            decimal? credit = totalCreditEcriture;

            switch (resultatCalculCptBalance.TypeSoldeMontant)
            {
                case TypeSoldeAttendu.SoldeCrediteur:
                    credit = DecimalHelper.Add(totalCreditEcriture, resultatCalculCptBalance.SoldeMontant);
                    break;
                case TypeSoldeAttendu.SoldeDebiteur:
                    debit = DecimalHelper.Add(totalDebitEcriture, resultatCalculCptBalance.SoldeMontant);
                    break;
            }

            // Debit and credit are passed in their own positions, so each total is shown under
            // its matching label. Changing the argument order changes which side each total is
            // shown under.
            soldeCpt = DonnerSoldeMontantReel(debit, credit, nbDecimale);

            string soldeBase = DonnerSoldeCompte(resultatCalculCptBalance.SoldeMontant, resultatCalculCptBalance.TypeSoldeMontant, nbDecimale);
            
            // The message combines the account balance before the entry (soldeBase) with the
            // balance that includes the current entry (soldeCpt).
            return ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieSurPieceForm.SoldeEcritureMensuel", soldeBase, soldeCpt);
        }

        /// <summary>
        /// Mettre à jour le montant HT ou TTC des mouvements (l'attribut sera vidé si celui-ci vaut 0)
        /// </summary>
        /// <param name="mouvement">Mouvement à mettre à jour</param>
        public static void MettreAJourMontantsMouvement(Mouvement mouvement)
        {
            Lanlavik.Requires.NotNull(mouvement, "mouvement");

            MvtInfosBase mvtInfosBase = mouvement.MvtInfosBase;
            MvtInfosComplementaire mvtInfosComplementaire = mouvement.MvtInfosComplementaire;

            if (mvtInfosBase != null)
            {
                // A zero amount is cleared to null only when the opposite side holds a non-zero
                // value, so each line keeps a single side. When both sides are zero they stay
                // zero, so an empty line still has a value.
                if (mvtInfosBase.MontantDebit == 0 && mvtInfosBase.MontantCredit != null && mvtInfosBase.MontantCredit != 0)
                {
                    mvtInfosBase.MontantDebit = null;
                }
                // This runs after the debit may have been cleared above. When the debit was
                // cleared it is now null, so the check fails and the credit is never cleared as
                // well.
                if (mvtInfosBase.MontantCredit == 0 && mvtInfosBase.MontantDebit != null && mvtInfosBase.MontantDebit != 0)
                {
                    mvtInfosBase.MontantCredit = null;
                }
            }

            if (mvtInfosComplementaire != null)
            {
                // The same rule is applied to the currency amounts, with credit checked first. The
                // two sides are never both cleared.
                if (mvtInfosComplementaire.MontantCreditDevise == 0 && mvtInfosComplementaire.MontantDebitDevise != null && mvtInfosComplementaire.MontantDebitDevise != 0)
                {
                    mvtInfosComplementaire.MontantCreditDevise = null;
                }
                if (mvtInfosComplementaire.MontantDebitDevise == 0 && mvtInfosComplementaire.MontantCreditDevise != null && mvtInfosComplementaire.MontantCreditDevise != 0)
                {
                    mvtInfosComplementaire.MontantDebitDevise = null;
                }
            }


        }

        /// <summary>
        /// Déterminer la classe d'écriture et l'affecter sur les mouvements
        /// </summary>
        /// <param name="mvtInfosBase">Informations de base du mouvement</param>
        /// <param name="provenanceEcri">Provenance de l'écriture</param>
        /// <param name="classeEcriJnl">Classe d'écriture du journal</param>
        public virtual void DeterminerClasseEcritureMouvement(IMvtInfosBase mvtInfosBase, ProvenanceEcriture provenanceEcri, ClasseEcriture classeEcriJnl)
        {
            // Lines from the bank interface keep the class they already carry; every other source
            // takes the journal's class.
            if(provenanceEcri != ProvenanceEcriture.InterfaceBancaire)
            {
                mvtInfosBase.ClasseEcriture = classeEcriJnl;
            }
        }

        /// <summary>
        /// Déterminer la classe d'écriture et l'affecter sur les mouvements
        /// </summary>
        /// <param name="mvt">Mouvement</param>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="fournisseurDonnees">Fournisseur de données</param>        
        public virtual BusinessResult DeterminerClasseEcritureMouvement(Mouvement mvt, Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            BusinessResult result = new BusinessResult();
            // Bank-interface entries are skipped entirely, which also avoids the journal read for
            // them.
            if (ecriture.EcritureInfosBase.ProvenanceEcriture != ProvenanceEcriture.InterfaceBancaire)
            {
                BusinessResult<Journal> journalR = fournisseurDonnees.DonnerJournal(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
                result.Merge(journalR);

                // This checks the merged result, so an earlier failure also prevents the class
                // from being assigned.
                if (result.IsSuccess && journalR.Value != null)
                {
                    mvt.MvtInfosBase.ClasseEcriture = journalR.Value.ClasseEcriture;
                }
            }

            return result;
        }

        /// <summary>
        /// Déterminer la date de la pièce d'un écriture d'un journal de saisie mensuelle et l'affecter sur les mouvements
        /// </summary>
        /// <param name="mvt">Mouvement</param>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="fournisseurDonnees">Fournisseur de données</param>      
        public virtual BusinessResult DeterminerDatePieceMouvement(Mouvement mvt, Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            BusinessResult result = new BusinessResult();
            BusinessResult<bool> estJnlMensuelR = this.EstSaisieMensuelle(ecriture.EcritureInfosBase.ProvenanceEcriture, ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId, fournisseurDonnees);
            result.Merge(estJnlMensuelR);

            // On monthly journals each line keeps its own piece date. Only non-monthly entries
            // copy the entry's date onto the line. If the check fails, the line is left untouched.
            if (result.IsSuccess && estJnlMensuelR.Value == false)
            {
                mvt.MvtInfosBase.DatePiece = ecriture.EcritureInfosBase.DatePiece;
            }

            return result;
        }

        /// <summary>
        /// Déterminer le N° de la pièce d'un écriture d'un journal de saisie mensuelle et l'affecter sur les mouvements
        /// </summary>
        /// <param name="mvt">Mouvement</param>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="fournisseurDonnees">Fournisseur de données</param>      
        public virtual BusinessResult DeterminerNoPieceMouvement(Mouvement mvt, Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            BusinessResult result = new BusinessResult();
            // Unlike the date rule, bank-interface entries also keep their own piece number, even
            // on a non-monthly journal.
            if (ecriture.EcritureInfosBase.ProvenanceEcriture != ProvenanceEcriture.InterfaceBancaire)
            {
                BusinessResult<bool> estJnlMensuelR = this.EstSaisieMensuelle(ecriture.EcritureInfosBase.ProvenanceEcriture, ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId, fournisseurDonnees);
                result.Merge(estJnlMensuelR);

                if (result.IsSuccess && estJnlMensuelR.Value == false)
                {
                    mvt.MvtInfosBase.NoPiece = ecriture.EcritureInfosBase.NoPiece;
                }
            }


            return result;
        }

        /// <summary>
        /// Donner le dernier journal de saisie pour le masque en cours
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>        
        /// <param name="masque">Masque utilisé</param>
        /// <param name="fournisseurDonnees">Fournisseur de données</param>
        /// <returns>Identifiant du journal de la dernière écriture saisie à l'aide du masque</returns>
        public static BusinessResult<Guid?> DonnerDernierJournalPourMasque(Guid dossierId, Guid exerciceId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture masque, IFournisseurDonneesEcritureService fournisseurDonnees)
        {
            BusinessResult<Guid?> journalIdR = new BusinessResult<Guid?>();
            BusinessResult<ParamSaisieEcritures> paramSaisieR = fournisseurDonnees.DonnerParamEcriture();
            journalIdR.Merge(paramSaisieR);
            // Stops early on a settings error, so no entry lookup is made with unknown settings.
            if (!journalIdR.IsSuccess)
            {
                return journalIdR;
            }
            // A last journal is suggested only in the "all entries" journal display mode; in any
            // other mode Value stays null.
            if (paramSaisieR.Value != null && paramSaisieR.Value.ModeAffichageJournal == ModeAffichageJournal.ToutesEcritures)
            {
                // The entry is loaded without its lines, because only its journal identifier is
                // used.
                BusinessResult<Ecriture> ecritureR = fournisseurDonnees.DonnerDerniereEcriturePourMasque(dossierId, exerciceId, masque, NiveauContenuEcriture.Base | NiveauContenuEcriture.InfoComplementaire | NiveauContenuEcriture.Saisie | NiveauContenuEcriture.Commentaire, NiveauContenuMouvement.InfoBase);
                journalIdR.Merge(ecritureR);
                if (ecritureR.IsSuccess && ecritureR.Value != null)
                {
                    Guid journalId = ecritureR.Value.EcritureInfosBase.JournalId;
                    // An empty or null list of allowed journal types means every journal type is
                    // allowed. Otherwise the last journal is returned only when its type is in the
                    // list, and null is returned if it is not.
                    if (paramSaisieR.Value.ListeJournalAutorise != null && paramSaisieR.Value.ListeJournalAutorise.Count > 0)
                    {
                        BusinessResult<Journal> journalR = fournisseurDonnees.DonnerJournal(dossierId, exerciceId, journalId);
                        journalIdR.Merge(journalR);
                        if (journalR.IsSuccess && journalR.Value != null && paramSaisieR.Value.ListeJournalAutorise.Contains(journalR.Value.TypeJournal))
                        {
                            journalIdR.Value = journalId;
                        }
                    }
                    else
                    {
                        journalIdR.Value = journalId;
                    }
                }
            }
            return journalIdR;
        }

        #region Devise

        /// <summary>
        /// Calcule la  liste des périodes possibles sur lesquelles un mouvement en devise peut être saisi
        /// </summary>
        /// <param name="ecriture">Ecriture selectionnee</param>
        /// <returns>Liste des périodes </returns>
        public static BusinessResult<List<Guid>> DonnerListePeriodeDeviserCompte(Ecriture ecriture, IFournisseurDonneesEcriture fournisseur)
        {
            // A new entry has no stored version, so there is nothing to compare it with.
            return DonnerListePeriodeDeviserCompte(ecriture, null, false, fournisseur);
        }

        /// <summary>        
        /// Calcule la  liste des périodes possibles sur lesquelles un mouvement en devise peut être saisi
        /// </summary>
        /// <param name="ecriture">Ecriture selectionnee</param>        
        /// <param name="ecritureEnBase">Ecriture reçue en base</param>
        /// <param name="estEcriEnModification">Ecri en modif?</param>
        /// <returns>Liste des périodes </returns>
        public static BusinessResult<List<Guid>> DonnerListePeriodeDeviserCompte(Ecriture ecriture, Ecriture ecritureEnBase, bool estEcriEnModification, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<List<Guid>> result = new BusinessResult<List<Guid>>();
            // Value always starts as an empty list, never null, so callers get an empty list when
            // currency conversion is not possible.
            result.Value = new List<Guid>();

            BusinessResult<bool> estPossibleDeviserMouvementR = EstPossibleDeviserMouvement(ecriture, ecritureEnBase, estEcriEnModification, fournisseur);
            result.Merge(estPossibleDeviserMouvementR);
            if (result.IsSuccess && estPossibleDeviserMouvementR.Value)
            {
                BusinessResult<Journal> journalR = fournisseur.DonnerJournal(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
                result.Merge(journalR);

                if (result.IsSuccess && journalR.Value != null)
                {

                    // On a situation journal, only the entry's own period is offered, and only
                    // when that period is itself an open situation period.
                    if (journalR.Value.TypeJournal == TypeJournal.Situation)
                    {
                        BusinessResult<Periode> periodeR = fournisseur.DonnerPeriode(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.PeriodeId);
                        result.Merge(periodeR);
                        if (periodeR.IsSuccess && periodeR.Value != null && periodeR.Value.EstSituation && periodeR.Value.EtatPeriodeId == EtatPeriode.Ouverte)
                        {
                            result.Value.Add(ecriture.EcritureInfosBase.PeriodeId);
                        }
                    }
                    else
                    {
                        // On other journals, the entry's own period is always offered first. The
                        // open computed situation period is added next, but only when the piece
                        // date falls strictly before that period's end date.
                        result.Value.Add(ecriture.EcritureInfosBase.PeriodeId);

                        BusinessResult<Periode> periodeR = fournisseur.DonnerPeriodeSituationOuverteCalcule(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId);
                        result.Merge(periodeR);
                        if (result.IsSuccess && periodeR.Value != null && !periodeR.Value.Id.IsNullOrEmpty() && ecriture.EcritureInfosBase.DatePiece.IsLessThan(periodeR.Value.DtFin))
                        {
                            result.Value.Add(periodeR.Value.Id);
                        }
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Retourne si le mouvement peut être deviser
        /// </summary>
        /// <param name="ecriture">Ecriture en cours</param>
        /// <param name="ecritureEnBase">Ecriture en base</param>
        /// <param name="estEcriEnModification">Est ce la première fois que l'écriture est en modification?</param>
        private static BusinessResult<bool> EstPossibleDeviserMouvement(Ecriture ecriture, Ecriture ecritureEnBase, bool estEcriEnModification, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> estDeviseR = new BusinessResult<bool>();
            estDeviseR.Value = false;

            BusinessResult<Journal> journalR = fournisseur.DonnerJournal(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
            estDeviseR.Merge(journalR);

            if (estDeviseR.IsSuccess && journalR.Value != null)
            {
                // Journals of the certified or open class always allow currency conversion,
                // whatever the stored entry holds.
                if (journalR.Value.ClasseEcriture == ClasseEcriture.Certifie || journalR.Value.ClasseEcriture == ClasseEcriture.Ouvert)
                {
                    estDeviseR.Value = true;
                }
                else
                {
                    Journal journalRecu = null;
                    // When an entry is being modified, the journal it was stored with is compared
                    // with the current one. For a new entry the current journal is used, so the
                    // comparison below finds the two identical.
                    if (estEcriEnModification && ecritureEnBase != null)
                    {
                        BusinessResult<Journal> journalRecuR = fournisseur.DonnerJournal(ecritureEnBase.DossierId, ecritureEnBase.EcritureInfosBase.ExerciceId, ecritureEnBase.EcritureInfosBase.JournalId);
                        estDeviseR.Merge(journalRecuR);
                        if (journalRecuR.IsSuccess && journalRecuR.Value != null)
                        {
                            journalRecu = journalRecuR.Value;
                        }
                    }
                    else
                    {
                        journalRecu = journalR.Value;
                    }

                    if (journalRecu != null)
                    {
                        // Moving the entry away from a certified or open journal still allows
                        // conversion.
                        if (!journalR.Value.Id.IsEqual(journalRecu.Id) && (journalRecu.ClasseEcriture == ClasseEcriture.Ouvert || journalRecu.ClasseEcriture == ClasseEcriture.Certifie))
                        {
                            estDeviseR.Value = true;
                        }
                        else if (journalR.Value.ClasseEcriture == ClasseEcriture.TauxDevise && journalRecu.ClasseEcriture == ClasseEcriture.TauxDevise)
                        {
                            BusinessResult<ParamSaisieEcritures> paramSaisieR = fournisseur.DonnerParamEcriture();
                            estDeviseR.Merge(paramSaisieR);

                            if (estDeviseR.IsSuccess && paramSaisieR.Value != null && paramSaisieR.Value.RetraitVisaModifEcrGest)
                            {
                                estDeviseR.Value = true;
                            }
                        }
                    }
                }
            }

            return estDeviseR;
        }
        #endregion
    }
}
