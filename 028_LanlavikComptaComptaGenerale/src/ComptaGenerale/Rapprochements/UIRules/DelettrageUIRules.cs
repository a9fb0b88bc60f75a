/*
 * Builds and checks the state of an unlettering form. InitialiserDelettrageUI returns a new form
 * with a fresh key and no selected accounts. Its criteria span the first to the last automatic
 * lettering code, with all three options off. VerifierDelettrageAutoUi checks the start and end
 * codes one by one through CodeLettrageRules. Only when both pass does it check their joint
 * structure, then their order. Separately, it requires at least one selected account, and it
 * gathers every error into one BusinessResult instead of stopping at the first.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
    using Lanlavik.Compta.Common;
    using Lanlavik.Data;

    /// <summary>
    /// Classe contenant les règles métiers liées aux delettrages
    /// </summary>
    public static class DelettrageUIRules
    {
        /// <summary>
        /// Méthode permettant d'initialiser l'objet de delettrage UI à utiliser à l'affichage du formulaire de delettrage.
        /// </summary>
        /// <returns>Un delettrageUI fraîchement initialisé.</returns>
        public static DelettrageUI InitialiserDelettrageUI()
        {
            // The default range covers every automatic code, so unlettering without changing the
            // bounds targets the full automatic range.
            DelettrageUI delettrageUI = new DelettrageUI()
            {
                Key = Guid.NewGuid(),
                ListeCompteSelectionnes = new List<CompteLettrageUI>(),
                CritereDelettrage = new CritereDelettrage()
                {
                    CodeLettrageDebut = CodeLettrageRules.PremierCodeLettrageAuto,
                    CodeLettrageFin = CodeLettrageRules.DernierCodeLettrageAuto,
                    ReinitialiserCodeLettrageCompte = false,
                    SupprimerLettragePartiel = false,
                    SupprimerLettrageSpecial = false
                }
            };

            return delettrageUI;
        }

        /// <summary>
        /// Méthode permettant de vérifier la validité de l'objet de DelettrageUI à traiter par le ComptaService
        /// dans le cas d'un delettrage auto en arrière plan
        /// </summary>
        /// <param name="delettrageUI">Le DelettrageUI à vérifier</param>
        /// <returns>Le résultat de la vérification avec des BusinessViolations le cas échéant</returns>
        public static BusinessResult VerifierDelettrageAutoUi(DelettrageUI delettrageUI)
        {
            BusinessResult businessResult = new BusinessResult();
            // Stays true only while the start code, end code and joint structure checks all pass;
            // it gates the structure and order checks.
            bool valide = true;
            // Checks the start code on its own; a failure here skips the structure and order
            // checks below.
            BusinessResult brCodePremierLettre = CodeLettrageRules.VerifierCodeLettrage(delettrageUI.CritereDelettrage.CodeLettrageDebut);

            if (brCodePremierLettre.HasViolations())
            {
                // Adds a summary error tied to the start-code property, then copies each
                // underlying violation onto the same property so the form can show the details.
                businessResult.AddError(() => delettrageUI.CritereDelettrage.CodeLettrageDebut, BusinessErrorKindsCompta.Lettrage.CodeLettrageDebutNonValide, LettrageErrorsCodes.CodeLettrageDebutNonValide);
                foreach (Data.Internal.BusinessViolation violation in brCodePremierLettre.AllViolations())
                {
                    businessResult.AddError(() => delettrageUI.CritereDelettrage.CodeLettrageDebut, violation.ErrorKind, violation.Message);
                }

                valide = false;
            }

            // Checks the end code even when the start code already failed, so both fields report
            // their errors in one pass.
            BusinessResult brCodeDernierLettre = CodeLettrageRules.VerifierCodeLettrage(delettrageUI.CritereDelettrage.CodeLettrageFin);

            if (brCodeDernierLettre.HasViolations())
            {
                businessResult.AddError(() => delettrageUI.CritereDelettrage.CodeLettrageFin, BusinessErrorKindsCompta.Lettrage.CodeLettrageFinNonValide, LettrageErrorsCodes.CodeLettrageFinNonValide);
                foreach (Data.Internal.BusinessViolation violation in brCodeDernierLettre.AllViolations())
                {
                    businessResult.AddError(() => delettrageUI.CritereDelettrage.CodeLettrageFin, violation.ErrorKind, violation.Message);
                }

                valide = false;
            }

            if (valide)
            {
                // Runs only with two individually valid codes, since their structure cannot be
                // compared otherwise.
                BusinessResult brVerifierStructureCodeLettrage = CodeLettrageRules.VerifierStructureCodeLettrage(delettrageUI.CritereDelettrage.CodeLettrageDebut, delettrageUI.CritereDelettrage.CodeLettrageFin);

                if (brVerifierStructureCodeLettrage.HasViolations())
                {
                    businessResult.AddError(() => delettrageUI.CritereDelettrage.CodeLettrageFin, BusinessErrorKindsCompta.Lettrage.CodesLettrageIncoherents, LettrageErrorsCodes.CodesLettrageIncoherents);
                    foreach (Data.Internal.BusinessViolation violation in brVerifierStructureCodeLettrage.AllViolations())
                    {
                        businessResult.AddError(() => delettrageUI.CritereDelettrage.CodeLettrageFin, violation.ErrorKind, violation.Message);
                    }

                    // Clearing the flag here also skips the order check, so mismatched codes are
                    // never compared for order.
                    valide = false;
                }
            }

            if (valide)
            {
                // Order violations are copied onto the end-code property without a summary error,
                // unlike the checks above.
                BusinessResult brVerifierOrdre = CodeLettrageRules.VerifierOrdre(delettrageUI.CritereDelettrage.CodeLettrageDebut, delettrageUI.CritereDelettrage.CodeLettrageFin);

                if (brVerifierOrdre.HasViolations())
                {
                    foreach (Data.Internal.BusinessViolation violation in brVerifierOrdre.AllViolations())
                    {
                        businessResult.AddError(() => delettrageUI.CritereDelettrage.CodeLettrageFin, violation.ErrorKind, violation.Message);
                    }
                }
            }

            // Runs whatever the code checks returned; a null list and an empty list both give the
            // same error.
            if (delettrageUI.ListeCompteSelectionnes == null || !delettrageUI.ListeCompteSelectionnes.Any())
            {
                businessResult.AddError(() => delettrageUI.ListeCompteSelectionnes, BusinessErrorKindsCompta.Lettrage.SelectionnerUnCompte, LettrageErrorsCodes.SelectionnerUnCompteDelettrage);
            }

            // The result carries every collected error; having no violations means the form can be
            // processed.
            return businessResult;
        }
    }
}
