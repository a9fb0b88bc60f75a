/*
 * Computes a yes/no answer for an account number in an entry from six account ranges of the file
 * and the type of the journal. ArreterMontantDebitSensAuto fetches all six ranges through the data
 * provider and merges every lookup into its result. It then tests the ranges in a fixed order, and
 * the first range that matches settles the answer. The static helpers each test one range, some of
 * them against the journal type. The answer starts at true and only a matched case can set it to
 * false.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <remarks>
    /// "thematique" : Ecriture,
    /// "description" : Rules.
    /// </remarks>
    public class FocusUIRules
    {
        protected virtual BusinessResult<bool> ArreterMontantDebitSensAuto(BusinessResult<Journal> brJournal
            , Guid compteId, Guid dossierId, string numeroCompte, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var brBoolean = new BusinessResult<bool>();
            // Defaults to true. An account in none of the ranges, or a range whose lookup failed,
            // leaves the value true, and lookup problems reach the caller only through the merged
            // messages.
            brBoolean.Value = true;

            // 8
            var brIntervalle1 = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_8_ComptesDeProduits);
            // All six ranges are fetched before any test, so every lookup's messages are merged
            // even when an earlier range settles the answer.
            brBoolean.Merge(brIntervalle1);

            // 23
            var brIntervalle2 = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_23_CptesAutorisesParamCodesTVA);
            brBoolean.Merge(brIntervalle2);

            // 15
            var brIntervalle3 = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_15_ComptesFournisseurs);
            brBoolean.Merge(brIntervalle3);

            // 27
            var brIntervalle4 = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_27_ComptesDeBanque);
            brBoolean.Merge(brIntervalle4);

            // 28
            var brIntervalle5 = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_28_ComptesDeCaisse);
            brBoolean.Merge(brIntervalle5);

            // 16
            var brIntervalle6 = fournisseur.DonnerIntervalle(dossierId, IntervalleRules.CodeInterv_16_ComptesClients);
            brBoolean.Merge(brIntervalle6);

            // 8
            if (EstIntervalle8(brIntervalle1, numeroCompte))
            {
                // Range 8 comes first: an account inside it gives false whatever the journal is.
                brBoolean.Value = false;
            }

            // 23
            else if (brIntervalle2.IsSuccess && brIntervalle2.Value != null && brIntervalle2.Value.ListeIntervalle != null && IntervalleRules.EstDansIntervalle(numeroCompte, brIntervalle2.Value))
            {
                // For range 23 the answer depends on the VAT codes linked to the account. If the
                // VAT list cannot be loaded, the value stays true.
                var br = fournisseur.DonnerListeTVA(dossierId);
                brBoolean.Merge(br);

                if (br.IsSuccess && br.Value != null)
                {
                    brBoolean.Value = ArretIntervalle23(br.Value, compteId);
                }
            }

            // 15
            else if (EstIntervalle15JournalAchat(brIntervalle3, brJournal, numeroCompte))
            {
                // Range 15 gives false only in a purchase journal. A range-15 account in any other
                // journal falls through to the range 16 test and the range 27/28 test.
                brBoolean.Value = false;
            }

            // 16
            else if (EstIntervalle16JournalTresorerieCaisse(brIntervalle6, brJournal, numeroCompte))
            {
                // Range 16 gives false only in treasury or cash journals.
                brBoolean.Value = false;
            }

            // 27
            // 28
            else if (brIntervalle4.IsSuccess && brIntervalle4.Value != null && brIntervalle4.Value.ListeIntervalle != null && brJournal.IsSuccess && brJournal.Value != null && IntervalleRules.EstDansIntervalle(numeroCompte, brIntervalle4.Value)
                || brIntervalle5.IsSuccess && brIntervalle5.Value != null && brIntervalle5.Value.ListeIntervalle != null && brJournal.IsSuccess && brJournal.Value != null && IntervalleRules.EstDansIntervalle(numeroCompte, brIntervalle5.Value))
            {
                // The branch is entered when the account is in range 27 or 28 and a journal is
                // loaded, because && binds tighter than ||. Inside it, only a purchase journal
                // turns the answer to false.
                if (brJournal.Value.TypeJournal == TypeJournal.Achat)
                {
                    brBoolean.Value = false;
                }
            }

            return brBoolean;
        }

        /// <summary>
        /// Walks the VAT codes in list order and stops at the first one whose exemption list holds
        /// the account. Partially recoverable normal rate and fixed assets give true,
        /// non-recoverable normal rate gives false, and any other type keeps true. With no linked
        /// code the result is true. Example: the account is linked first to a non-recoverable code
        /// and then to a fixed-asset code; the result is false.
        /// </summary>
        protected static bool ArretIntervalle23(List<TVA> liste, Guid compteId)
        {
            bool retour = true;

            foreach (var tva in liste)
            {
                var compteLie = tva.ListeTvaExo.Find(t => t.CompteId.IsEqual(compteId));
                if (compteLie != null)
                {
                    switch (tva.TypeCodeTVA)
                    {
                        case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA.TVA_Taux_Normal_RecuperablePartielle:
                            {
                                retour = true;
                                break;
                            }
                        case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA.Immobilisations:
                            {
                                retour = true;
                                break;
                            }
                        case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeCodeTVA.TVA_Taux_Normal_Non_Recuperable:
                            {
                                retour = false;
                                break;
                            }
                    }
                    // This break leaves the foreach, not the switch, so a later linked VAT code
                    // can never override the first one.
                    break;
                }
            }

            return retour;
        }

        protected static bool EstIntervalle15JournalAchat(BusinessResult<IntervalleCompte> brIntervalle, BusinessResult<Journal> brJournal, string numeroCompte)
        {
            return (brIntervalle.IsSuccess && brIntervalle.Value != null && brIntervalle.Value.ListeIntervalle != null && brJournal.IsSuccess && brJournal.Value != null && IntervalleRules.EstDansIntervalle(numeroCompte, brIntervalle.Value) && brJournal.Value.TypeJournal == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.Achat);
        }

        protected static bool EstIntervalle16JournalTresorerieCaisse(BusinessResult<IntervalleCompte> brIntervalle, BusinessResult<Journal> brJournal, string numeroCompte)
        {
            // The journal must be loaded and be of treasury or cash type before the range is
            // looked at. In every other case, including a failed range lookup, the result is
            // false.
            if (brJournal.IsSuccess && brJournal.Value != null)
            {
                if (brJournal.Value.TypeJournal == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.Tresorerie || brJournal.Value.TypeJournal == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.Caisse)
                {
                    if (brIntervalle.IsSuccess && brIntervalle.Value != null && brIntervalle.Value.ListeIntervalle != null)
                    {
                        return IntervalleRules.EstDansIntervalle(numeroCompte, brIntervalle.Value);
                    }
                }
            }

            return false;
        }

        protected static bool EstIntervalle8(BusinessResult<IntervalleCompte> brIntervalle, string numeroCompte)
        {
            // True only when range 8 was loaded with a list and contains the account number; the
            // journal plays no part.
            return (brIntervalle.IsSuccess && brIntervalle.Value != null && brIntervalle.Value.ListeIntervalle != null && IntervalleRules.EstDansIntervalle(numeroCompte, brIntervalle.Value));
        }
    }
}
