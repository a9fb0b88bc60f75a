/*
 * Validates the range filters of the movement search-by-entries view by checking, for each pair of
 * start and end bounds, that the start does not exceed the end. VerifierFiltreGlobal creates one
 * BusinessResult and passes it in turn to nine private checks. Each check may add an error bound
 * to the start field of its pair, and none of them stops the others, so one call can report
 * several inverted ranges. A check only acts when both bounds are filled in, so a half-open range
 * always passes. Text bounds are compared ordinally ignoring case, amounts with the nullable
 * greater-than operator, and dates through DateHelper.IsGreaterThan.
 */
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{

    /// <summary>
    /// Classe portant les UIRules de la vue des filtres de consultation des mouvements sur recherche ecritures.
    /// </summary>
    public static class FiltreConsultationRechEcriUIRules
    {
        /// <summary>
        /// Vérifie les filtres de consultation
        /// </summary>
        /// <param name="filtresConsultationMvtRechEcriView">Vue des filtres de consultation des mouvements recherche écritures</param>
        public static BusinessResult VerifierFiltreGlobal(FiltresConsultationMvtRechEcriView filtresConsultationMvtRechEcriView)
        {
            // This single result collects every error added by the checks below and is returned as
            // is; if no range is inverted it holds no error.
            BusinessResult br = new BusinessResult();

            // Each check runs unconditionally, in this order, whatever the earlier ones found, so
            // errors accumulate in the result in the same order.
            ControlerCompteDebutInfCompteFin(br, filtresConsultationMvtRechEcriView);
            
            ControlerMontantDebutInfMontantFin(br, filtresConsultationMvtRechEcriView);

            ControlerNoPieceDebutInfNoPieceFin(br, filtresConsultationMvtRechEcriView);

            ControlerNoFactureDebutInfNoFactureFin(br, filtresConsultationMvtRechEcriView);

            ControlerCodeLettrageDebutInfCodeLettrageFin(br, filtresConsultationMvtRechEcriView);

            ControlerCodeJournalDebutInfCodeJournalFin(br, filtresConsultationMvtRechEcriView);

            ControlerCodeTVADebutInfCodeTVAFin(br, filtresConsultationMvtRechEcriView);

            ControlerDateDebutModifInfDateFinModif(br, filtresConsultationMvtRechEcriView);

            ControlerDateDebutCreationInfDateFinCreation(br, filtresConsultationMvtRechEcriView);

            // The caller decides what to do with the errors; nothing here throws or stops on the
            // first inverted range.
            return br;
        }

        /// <summary>
        /// Vérifie que le code depart est inférieur ou égale au code d'arrivée
        /// </summary>
        private static void ControlerCodeTVADebutInfCodeTVAFin(BusinessResult br, FiltresConsultationMvtRechEcriView filtresConsultationMvtRechEcriView)
        {
            // Ordinal comparison ignoring case works character by character, not numerically: "10"
            // against "9" compares '1' with '9', so "10" counts as smaller and no error is raised,
            // while "b" against "A" gives an error because case is ignored.
            if (!filtresConsultationMvtRechEcriView.CodeTVADebut.IsEmpty() && !filtresConsultationMvtRechEcriView.CodeTVAFin.IsEmpty()
                    && string.Compare(filtresConsultationMvtRechEcriView.CodeTVADebut, filtresConsultationMvtRechEcriView.CodeTVAFin, System.StringComparison.OrdinalIgnoreCase) > 0)
            {
                // The error targets the start field and carries the shared code-range kind and
                // message, plus a localized text naming the TVA code filter, read in the current
                // culture.
                br.AddError(() => filtresConsultationMvtRechEcriView.CodeTVADebut,
                        BusinessErrorKindsCompta.Common.CodeDebutSuperieurCodeFin,
                        BusinessErrorResCompta.Common.CodeDebutSuperieurCodeFin,
                        Lanlavik.ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.FiltreConsultationRechEcri.CodeTVAError, System.Globalization.CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// Vérifie que le code depart est inférieur ou égale au code d'arrivée
        /// </summary>
        private static void ControlerCodeJournalDebutInfCodeJournalFin(BusinessResult br, FiltresConsultationMvtRechEcriView filtresConsultationMvtRechEcriView)
        {
            // Journal codes follow the same rule as the TVA codes: both bounds set, then an
            // ordinal, case-insensitive comparison.
            if (!filtresConsultationMvtRechEcriView.JournalDebut.IsEmpty() && !filtresConsultationMvtRechEcriView.JournalFin.IsEmpty()
                && string.Compare(filtresConsultationMvtRechEcriView.JournalDebut, filtresConsultationMvtRechEcriView.JournalFin, System.StringComparison.OrdinalIgnoreCase) > 0)
            {
                // Only the localized field text differs from the TVA error; the kind and shared
                // message are the same.
                br.AddError(() => filtresConsultationMvtRechEcriView.JournalDebut,
                        BusinessErrorKindsCompta.Common.CodeDebutSuperieurCodeFin,
                        BusinessErrorResCompta.Common.CodeDebutSuperieurCodeFin,
                        Lanlavik.ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.FiltreConsultationRechEcri.JournalError, System.Globalization.CultureInfo.CurrentCulture));
            }
        }
        /// <summary>
        /// Vérifie que le code depart est inférieur ou égale au code d'arrivée
        /// </summary>
        private static void ControlerCodeLettrageDebutInfCodeLettrageFin(BusinessResult br, FiltresConsultationMvtRechEcriView filtresConsultationMvtRechEcriView)
        {
            // Lettering codes follow the same ordinal, case-insensitive rule as the other code
            // ranges.
            if (!filtresConsultationMvtRechEcriView.LettrageDebut.IsEmpty() && !filtresConsultationMvtRechEcriView.LettrageFin.IsEmpty()
                && string.Compare(filtresConsultationMvtRechEcriView.LettrageDebut, filtresConsultationMvtRechEcriView.LettrageFin, System.StringComparison.OrdinalIgnoreCase) > 0)
            {
                // The localized text here names the lettering filter so the user can tell which
                // range is inverted.
                br.AddError(() => filtresConsultationMvtRechEcriView.LettrageDebut,
                        BusinessErrorKindsCompta.Common.CodeDebutSuperieurCodeFin,
                        BusinessErrorResCompta.Common.CodeDebutSuperieurCodeFin,
                        Lanlavik.ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.FiltreConsultationRechEcri.LettrageError, System.Globalization.CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// Vérifie que le numéro de facture de départ est inférieur ou égal au numéro de facture d'arrivée
        /// </summary>
        private static void ControlerNoFactureDebutInfNoFactureFin(BusinessResult br, FiltresConsultationMvtRechEcriView filtresConsultationMvtRechEcriView)
        {
            // Invoice numbers are compared as raw text, so "100" against "99" raises no error
            // because '1' sorts before '9'.
            if (!filtresConsultationMvtRechEcriView.NoFactureDebut.IsEmpty() && !filtresConsultationMvtRechEcriView.NoFactureFin.IsEmpty()
                && string.Compare(filtresConsultationMvtRechEcriView.NoFactureDebut, filtresConsultationMvtRechEcriView.NoFactureFin, System.StringComparison.OrdinalIgnoreCase) > 0)
            {
                // Invoice and piece numbers use the value-range error kind rather than the
                // code-range one used for TVA, journal and lettering codes.
                br.AddError(() => filtresConsultationMvtRechEcriView.NoFactureDebut,
                        BusinessErrorKindsCompta.Common.ValeurDebutSuperieureValeurFin,
                        BusinessErrorResCompta.Common.ValeurDebutSuperieureValeurFin,
                        Lanlavik.ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.FiltreConsultationRechEcri.NoFactureError, System.Globalization.CultureInfo.CurrentCulture));
            }
        }
        /// <summary>
        /// Vérifie que le numéro de pièce de départ est inférieur ou égal au numéro de pièce d'arrivée
        /// </summary>
        private static void ControlerNoPieceDebutInfNoPieceFin(BusinessResult br, FiltresConsultationMvtRechEcriView filtresConsultationMvtRechEcriView)
        {
            // Unlike the other text ranges, the piece numbers are not compared as typed; the
            // emptiness test still runs on the raw values first.
            if (!filtresConsultationMvtRechEcriView.NoPieceDebut.IsEmpty() && !filtresConsultationMvtRechEcriView.NoPieceFin.IsEmpty())
            {
                // On cadre les numéros de pièces pour vérifier si la pièce de départ est vraiment inférieure
                string numeroPieceDebut = FiltreConsultationMvtRules.CadrerNumeroDePiece(filtresConsultationMvtRechEcriView.NoPieceDebut);
                // Both bounds go through the same CadrerNumeroDePiece call, so the comparison
                // below works on its two outputs, and both must be transformed alike for their
                // order to mean anything.
                string numeroPieceFin = FiltreConsultationMvtRules.CadrerNumeroDePiece(filtresConsultationMvtRechEcriView.NoPieceFin);

                // The test is the same ordinal, case-insensitive comparison as elsewhere, applied
                // to the transformed numbers.
                if (string.Compare(numeroPieceDebut, numeroPieceFin, System.StringComparison.OrdinalIgnoreCase) > 0)
                {
                    // The error is still attached to the raw start field the user typed, not to
                    // the transformed value.
                    br.AddError(() => filtresConsultationMvtRechEcriView.NoPieceDebut,
                        BusinessErrorKindsCompta.Common.ValeurDebutSuperieureValeurFin,
                        BusinessErrorResCompta.Common.ValeurDebutSuperieureValeurFin,
                        Lanlavik.ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.FiltreConsultationRechEcri.NoPieceError, System.Globalization.CultureInfo.CurrentCulture));
                }                    
            }
        }

        /// <summary>
        /// Vérifie que le montant de départ est inférieur ou égal au montant d'arrivée
        /// </summary>
        private static void ControlerMontantDebutInfMontantFin(BusinessResult br, FiltresConsultationMvtRechEcriView filtresConsultationMvtRechEcriView)
        {
            // Both amounts must be set. With start 150 and end 100 the lifted comparison is true
            // and an error is added, while equal amounts raise none.
            if (filtresConsultationMvtRechEcriView.MontantDebut.HasValue && filtresConsultationMvtRechEcriView.MontantFin.HasValue
                    && filtresConsultationMvtRechEcriView.MontantDebut > filtresConsultationMvtRechEcriView.MontantFin)
            {
                // The amount, account and date errors pass no extra localized text, only the kind
                // and the shared message.
                br.AddError(() => filtresConsultationMvtRechEcriView.MontantDebut,
                        BusinessErrorKindsCompta.Common.MontantDebutSuperieurMontantFin,
                        BusinessErrorResCompta.Common.MontantDebutSuperieurMontantFin);
            }
        } 

        /// <summary>
        /// Vérifie que le compte depart est inférieur ou égale au compte d'arrivée
        /// </summary>
        private static void ControlerCompteDebutInfCompteFin(BusinessResult br, FiltresConsultationMvtRechEcriView filtresConsultationMvtRechEcriView)
        {
            // Accounts are compared as text, ordinally and ignoring case, so "401" against "4011"
            // raises no error because a prefix sorts first.
            if (!filtresConsultationMvtRechEcriView.CompteDebut.IsEmpty() && !filtresConsultationMvtRechEcriView.CompteFin.IsEmpty()
                && string.Compare(filtresConsultationMvtRechEcriView.CompteDebut, filtresConsultationMvtRechEcriView.CompteFin, System.StringComparison.OrdinalIgnoreCase) > 0)
            {
                // Accounts use their own error kind and message, attached to the start account
                // field.
                br.AddError(() => filtresConsultationMvtRechEcriView.CompteDebut,
                        BusinessErrorKindsCompta.Common.CptDebutSuperieurCptFin,
                        BusinessErrorResCompta.Common.CptDebutSuperieurCptFin);
            }
        }

        /// <summary>
        /// Vérifie que la date de modification depart est inférieure ou égale à la date de modification d'arrivée
        /// </summary>
        private static void ControlerDateDebutModifInfDateFinModif(BusinessResult br, FiltresConsultationMvtRechEcriView filtresConsultationMvtRechEcriView)
        {
            // The start date is tested first and the end date inside it; if either one is missing,
            // the check is skipped.
            if (filtresConsultationMvtRechEcriView.DateModificationDebut.HasValue)
            {
                // The ordering itself is left to DateHelper.IsGreaterThan with both nullable
                // values; an error is added only when it reports the start as greater.
                if (filtresConsultationMvtRechEcriView.DateModificationFin.HasValue && Lanlavik.DateHelper.IsGreaterThan(filtresConsultationMvtRechEcriView.DateModificationDebut, filtresConsultationMvtRechEcriView.DateModificationFin))
                {
                    br.AddError(() => filtresConsultationMvtRechEcriView.DateModificationDebut,
                        BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin,
                        BusinessErrorResCompta.Common.DateDebutSuperieureDateFin);
                }
            }
        }

        /// <summary>
        /// Vérifie que la date de création depart est inférieure ou égale à la date de création d'arrivée
        /// </summary>
        private static void ControlerDateDebutCreationInfDateFinCreation(BusinessResult br, FiltresConsultationMvtRechEcriView filtresConsultationMvtRechEcriView)
        {
            // Creation dates follow the same nested test as modification dates, starting with the
            // start bound.
            if (filtresConsultationMvtRechEcriView.DateCreationDebut.HasValue)
            {
                if (filtresConsultationMvtRechEcriView.DateCreationFin.HasValue && Lanlavik.DateHelper.IsGreaterThan(filtresConsultationMvtRechEcriView.DateCreationDebut, filtresConsultationMvtRechEcriView.DateCreationFin))
                {
                    // The error is attached to the creation start date, with the same date-range
                    // kind and message as for modification dates.
                    br.AddError(() => filtresConsultationMvtRechEcriView.DateCreationDebut,
                        BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin,
                        BusinessErrorResCompta.Common.DateDebutSuperieureDateFin);
                }
            }
        }
    }
}
