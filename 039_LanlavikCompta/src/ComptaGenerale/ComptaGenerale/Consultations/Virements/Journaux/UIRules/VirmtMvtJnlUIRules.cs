/*
 * Asks the user to confirm a journal-to-journal transfer in up to three checks, each shown only
 * when its condition holds. The first covers journals of different entry classes and the second an
 * origin journal of type AN. The third covers an AN origin going to a journal of another type when
 * the service reports entries with another entry class. VerifierConfirmVirement runs them in that
 * order and stops at the first Cancel, returning false in Value. A check whose condition does not
 * hold returns MessageBoxResult.None, which lets the transfer continue.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.UIRules
{
    public static class VirmtMvtJnlUIRules
    {
        #region ConfirmVirement

        //Si les journaux source et destination sont de classes différentes
        public static MessageBoxResult ConfirmVrmtJnxTypeDiff(ClasseEcriture clssEcriJournalSrc, string codeJnlSrc, ClasseEcriture clssEcriJournalDest, string codeJnlDest)
        {
            // Only the entry-class values are compared; the journal codes are just inserted into
            // the message.
            if (clssEcriJournalSrc != clssEcriJournalDest)
            {
                return DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVirmtMvtSurJournalForm.ConfJournauxClassesDiff"),
                                         codeJnlSrc,
                                         codeJnlDest);
            }

            return MessageBoxResult.None;
        }

        //Si le journal  sources est un journal à-nouveaux
        public static MessageBoxResult ConfirmJnlOrigAN(TypeJournal typeJournal, string codeJournal)
        {
            if (typeJournal == TypeJournal.AN)
            {
                return DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVirmtMvtSurJournalForm.ConfJnlOrigAN"),
                                         codeJournal);
            }

            return MessageBoxResult.None;
        }


        //Si le journal source est un AN et que le type du journal destination est différent
        public static BusinessResult<MessageBoxResult> ConfirmMvtPasMmClssEcri(TypeJournal typeJnlSrc, TypeJournal typeJnlDest, ClasseEcriture classeEcriJnlDest, IEnumerable<Guid> listeIdEcriture)
        {
            var result = new BusinessResult<MessageBoxResult>();
            result.Value = MessageBoxResult.None;
            // The service is called only for an AN origin moving to a journal of another type, so
            // every other case makes no service call.
            if (typeJnlSrc == TypeJournal.AN && typeJnlDest != typeJnlSrc)
            {
                var resultat = ServiceProviderHelper<IVirementJournalService>.Instance.ExisteAutreClasseEcritureSurMvt(classeEcriJnlDest.GetNumericValue(), listeIdEcriture);
                result.Merge(resultat);
                // The dialog appears only if the call succeeded and found another class. If the
                // service fails, Value stays None and the violations are carried in the result.
                if (result.IsSuccess && resultat.Value)
                {
                    result.Value = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVirmtMvtSurJournalForm.ConfMvtEcrPaMmClss", classeEcriJnlDest.GetResourceString()));
                }
            }
            return result;
        }

        public static BusinessResult<bool> VerifierConfirmVirement(Journal jnlSrc, Journal jnlDest, IEnumerable<Guid> listeIdEcriture)
        {
            var businessResult = new BusinessResult<bool>();

            // Value starts true, so any dialog outcome other than Cancel, including None when no
            // dialog is shown, lets the transfer proceed.
            businessResult.Value = true;

            if (VirmtMvtJnlUIRules.ConfirmVrmtJnxTypeDiff(jnlSrc.ClasseEcriture, jnlSrc.Code, jnlDest.ClasseEcriture, jnlDest.Code) == MessageBoxResult.Cancel)
            {
                businessResult.Value = false;
            }
            else if (VirmtMvtJnlUIRules.ConfirmJnlOrigAN(jnlSrc.TypeJournal, jnlSrc.Code) == MessageBoxResult.Cancel)
            {
                businessResult.Value = false;
            }
            else
            {
                var result = VirmtMvtJnlUIRules.ConfirmMvtPasMmClssEcri(jnlSrc.TypeJournal, jnlDest.TypeJournal, jnlDest.ClasseEcriture, listeIdEcriture);
                businessResult.Merge(result);
                // On failure Value stays true. The caller must check the result with
                // CheckBusinessResult before trusting Value.
                if (businessResult.IsSuccess)
                {
                    if (result.Value == MessageBoxResult.Cancel)
                    {
                        businessResult.Value = false;
                    }
                }
                else
                {
                    businessResult.MergeViolations(result);
                }

            }

            return businessResult;
        }
        #endregion

    }
}
