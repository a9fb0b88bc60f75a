/*
 * Copies the data of one accounting movement, together with its entry, account, counterpart
 * account, journal, currency, VAT code and analytic line, into a report row keyed by column codes.
 * It also works out which parts of an entry a report iteration needs. AlimenterMOUVEMENT writes
 * every value through IterationRules.AlimenterValeur. It skips the journal, VAT code, counterpart
 * account and each part of the entry when that part is null. A static map links twelve of those
 * column codes to a NiveauContenuEcriture level.
 * DonnerNiveauContenuEcritureNecessairePourIteration merges the levels of an iteration's mapped
 * columns into one combined flag value.
 */
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using Lanlavik.Reporting.Data.ReportDescription;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public static class IterationEcrituresRules
    {
        /// <summary>
        /// Codes written to ECM_TYPSOL to tell which side of the analytic line supplied the amount.
        /// </summary>
        private const string SENSCredit = "C";
        private const string SENSDebit = "D";

        /// <summary>
        /// mouvement, compte, devise and ligneCalculAnalytique are dereferenced without checks, so
        /// they must be non-null. The same holds for their MvtInfosSaisie, MvtInfosBase,
        /// CompteInfosExercice and CompteInfosBase parts.
        /// </summary>
        public static void AlimenterMOUVEMENT(IDictionary<string, object> ligneIteration, Mouvement mouvement
            , Compte compte, TVA tva, Ecriture ecriture, Compte compteContrepartie, Journal journal, Devise devise, LigneCalculAnalytique ligneCalculAnalytique)
        {            
            if (journal != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, "ECM_JNX", journal.Code);
            }
            // Each part of the entry is tested on its own, so an entry loaded with only some parts
            // fills only the matching columns.
            if (ecriture != null && ecriture.EcritureInfosBase != null)
            {
                // The entry label is written twice, under ECM_LIBENT and under ECE_LIB.
                IterationRules.AlimenterValeur(ligneIteration, "ECM_NRPIE", ecriture.EcritureInfosBase.NoPiece);
                IterationRules.AlimenterValeur(ligneIteration, "ECM_LIBENT", ecriture.EcritureInfosBase.Libelle);
                IterationRules.AlimenterValeur(ligneIteration, "ECE_LIB", ecriture.EcritureInfosBase.Libelle);
                // The origin enum value is turned into its resource string rather than written
                // raw.
                IterationRules.AlimenterValeur(ligneIteration, "ECE_EMETTEUR", EnumHelper.GetResourceString(ecriture.EcritureInfosBase.ProvenanceEcriture));
                IterationRules.AlimenterValeur(ligneIteration, "ECE_MTDEB", ecriture.EcritureInfosBase.MontantDebit);
                IterationRules.AlimenterValeur(ligneIteration, "ECE_MTCRE", ecriture.EcritureInfosBase.MontantCredit);
            }
            if (ecriture != null && ecriture.EcritureInfosSaisie != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, "ECE_FLRLIB", ecriture.EcritureInfosSaisie.EstSaisieLibLibre);
                IterationRules.AlimenterValeur(ligneIteration, "ECE_DTFAC", ecriture.EcritureInfosSaisie.DateFacture);
            }
            if (ecriture != null && ecriture.EcritureInfosComplementaire != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, "ECE_DTCREA", ecriture.EcritureInfosComplementaire.DateCreation);
            }
            if (ecriture != null && ecriture.EcritureCommentaire != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, "ECE_RMQ", ecriture.EcritureCommentaire.Commentaire);
            }
            IterationRules.AlimenterValeur(ligneIteration, "ECM_NR", mouvement.MvtInfosSaisie.Numero);
            // With no piece date, both ECM_DTPIE and the month column are left unset.
            if (mouvement.MvtInfosBase.DatePiece.HasValue)
            {
                IterationRules.AlimenterValeur(ligneIteration, "ECM_DTPIE", mouvement.MvtInfosBase.DatePiece.Value);
                // Only the full month name is kept, in the current culture. A piece dated in March
                // gives "March" under an English culture and "mars" under a French one.
                IterationRules.AlimenterValeur(ligneIteration, "ECM_MOISECR", mouvement.MvtInfosBase.DatePiece.Value.ToString("MMMM", CultureInfo.CurrentCulture));
            }
            IterationRules.AlimenterValeur(ligneIteration, "ECM_TYPECR", EnumHelper.GetResourceString(mouvement.MvtInfosBase.ClasseEcriture));
            if (compteContrepartie != null)
            {
                // The counterpart account's CompteInfosBase is read without a null check once the
                // account itself is present.
                IterationRules.AlimenterValeur(ligneIteration, "ECE_CPTCP", compteContrepartie.CompteInfosBase.Compte);
            }
            // The currency identifier is written, not a code or label.
            IterationRules.AlimenterValeur(ligneIteration, "ECE_DVISE", devise.Id);
            IterationRules.AlimenterValeur(ligneIteration, "ECM_LIBCPTE", compte.CompteInfosExercice.Libelle);
            IterationRules.AlimenterValeur(ligneIteration, "ECM_CPTE", compte.CompteInfosBase.Compte);
            IterationRules.AlimenterValeur(ligneIteration, "ECM_LIBMVT", mouvement.MvtInfosSaisie.Libelle);
            // A non-null debit amount selects the debit side even if a credit amount is also set.
            // Otherwise the credit side is used, even when the credit amount is null too.
            if (ligneCalculAnalytique.MontantDebit != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, "ECM_MTDEB", ligneCalculAnalytique.MontantDebit);
                IterationRules.AlimenterValeur(ligneIteration, "ECM_MONTANT", ligneCalculAnalytique.MontantDebit);
                IterationRules.AlimenterValeur(ligneIteration, "ECM_TYPSOL", SENSDebit);
                // The average price is computed only for a non-zero quantity. A quantity of 0
                // leaves ECM_PXQT1 unset, while ECM_QT1 below still receives 0.
                if (ligneCalculAnalytique.Quantite1Debit != 0)
                {
                    IterationRules.AlimenterValeur(ligneIteration,"ECM_PXQT1", ConsultationBalanceRules.CalculerPrixMoyen(ligneCalculAnalytique.MontantDebit, ligneCalculAnalytique.Quantite1Debit));
                }
                // Same guard for the second quantity and ECM_PXQT2.
                if (ligneCalculAnalytique.Quantite2Debit != 0)
                {
                    IterationRules.AlimenterValeur(ligneIteration,"ECM_PXQT2", ConsultationBalanceRules.CalculerPrixMoyen(ligneCalculAnalytique.MontantDebit, ligneCalculAnalytique.Quantite2Debit));
                }
                IterationRules.AlimenterValeur(ligneIteration,"ECM_QT1", ligneCalculAnalytique.Quantite1Debit);
                IterationRules.AlimenterValeur(ligneIteration,"ECM_QT2", ligneCalculAnalytique.Quantite2Debit);
            }
            else
            {
                // Credit branch, which mirrors the debit one with the credit amount and quantities
                // and the "C" side code.
                IterationRules.AlimenterValeur(ligneIteration, "ECM_MTCRE", ligneCalculAnalytique.MontantCredit);
                IterationRules.AlimenterValeur(ligneIteration, "ECM_MONTANT", ligneCalculAnalytique.MontantCredit);
                IterationRules.AlimenterValeur(ligneIteration, "ECM_TYPSOL", SENSCredit);
                // As on the debit side, no price is computed from a zero credit quantity.
                if (ligneCalculAnalytique.Quantite1Credit != 0)
                {
                    IterationRules.AlimenterValeur(ligneIteration,"ECM_PXQT1", ConsultationBalanceRules.CalculerPrixMoyen(ligneCalculAnalytique.MontantCredit, ligneCalculAnalytique.Quantite1Credit));
                }
                if (ligneCalculAnalytique.Quantite2Credit != 0)
                {
                    IterationRules.AlimenterValeur(ligneIteration,"ECM_PXQT2", ConsultationBalanceRules.CalculerPrixMoyen(ligneCalculAnalytique.MontantCredit, ligneCalculAnalytique.Quantite2Credit));
                }
                IterationRules.AlimenterValeur(ligneIteration,"ECM_QT1", ligneCalculAnalytique.Quantite1Credit);
                IterationRules.AlimenterValeur(ligneIteration,"ECM_QT2", ligneCalculAnalytique.Quantite2Credit);
            }
            if (tva != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, "ECM_TVA", tva.Code);
            }
            // Unlike the piece date, Date1 and Date2 are passed as they are, with no HasValue
            // check.
            IterationRules.AlimenterValeur(ligneIteration, "ECM_DATE1", mouvement.MvtInfosSaisie.Date1);
            IterationRules.AlimenterValeur(ligneIteration, "ECM_DATE2", mouvement.MvtInfosSaisie.Date2);
        }

        /// <summary>
        /// Dictionnaire qui relie les codes de champ de vue aux niveaux 
        /// </summary>
        private static readonly Dictionary<string, NiveauContenuEcriture> NiveauContenuEcritureNecessaireEnFonctionCodeChampIteration = new Dictionary<string, NiveauContenuEcriture> {
            { "ECE_CPTCP"           , NiveauContenuEcriture.Base },
            { "ECM_JNX"             , NiveauContenuEcriture.Base },
            { "ECM_NRPIE"           , NiveauContenuEcriture.Base },
            { "ECM_LIBENT"          , NiveauContenuEcriture.Base },
            { "ECE_LIB"             , NiveauContenuEcriture.Base },
            { "ECE_FLRLIB"          , NiveauContenuEcriture.Saisie  },
            { "ECE_DTFAC"           , NiveauContenuEcriture.Saisie  },
            { "ECE_DTCREA"          , NiveauContenuEcriture.InfoComplementaire},
            { "ECE_EMETTEUR"        , NiveauContenuEcriture.Base },
            { "ECE_MTDEB"           , NiveauContenuEcriture.Base }, 
            { "ECE_MTCRE"           , NiveauContenuEcriture.Base },
            { "ECE_RMQ"             , NiveauContenuEcriture.Commentaire }
        };


        /// <summary>
        /// Permet de rechercher le niveau de contenu d'une écriture en fonction des colonnes d'une itération
        /// </summary>
        /// <param name="iteration">L'itération</param>
        /// <returns>Le plus haut niveau de contenu d'écriture nécessaire à l'itération.</returns>
        public static NiveauContenuEcriture? DonnerNiveauContenuEcritureNecessairePourIteration(Iteration iteration)
        {
            // Stays null when the iteration has no column found in the map, so callers can tell
            // that no entry content is needed.
            NiveauContenuEcriture? niveauContenuEcriture = null;
            // A null iteration or one without fields also returns null.
            if (iteration != null && !EnumerableHelper.IsNullOrEmpty(iteration.Fields))
            {
                foreach (Field champ in iteration.Fields)
                {
                    NiveauContenuEcriture niveauContenuEcritureNecessaire;
                    // Columns missing from the map, such as ECM_CPTE or ECM_MONTANT, do not change
                    // the result.
                    if (NiveauContenuEcritureNecessaireEnFonctionCodeChampIteration.TryGetValue(champ.DataColumnName, out niveauContenuEcritureNecessaire))
                    {
                        // On the first match the value starts from Cle, and each required level is
                        // then OR-ed in. For example, fields ECE_LIB and ECE_RMQ give Cle | Base |
                        // Commentaire, so several levels can be combined in one flag value.
                        niveauContenuEcriture = (niveauContenuEcriture ?? NiveauContenuEcriture.Cle) | niveauContenuEcritureNecessaire;
                    }
                }
            }
            return niveauContenuEcriture;
        }
    }
}
