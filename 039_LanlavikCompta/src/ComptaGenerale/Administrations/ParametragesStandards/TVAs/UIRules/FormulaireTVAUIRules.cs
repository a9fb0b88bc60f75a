/*
 * Validates a VAT form and returns a BusinessResult that holds every error found. Each check reads
 * the FormulaireTVA entity but attaches its error to the matching property of FormulaireTVAView
 * through a lambda, which ties the message to that field. The checks do not stop at the first
 * failure. An empty code, an empty label, an empty state and a start date after the end date
 * therefore give four errors in one result.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.UIRules
{
    public static class FormulaireTVAUIRules
    {
        /// <summary>
        /// Contrôles sur le formulaire de TVA lié à une TVA
        /// </summary>
        /// <param name="formulaireTVAView"></param>
        /// <param name="formulaireTVA"></param>
        /// <returns></returns>
        public static BusinessResult ControlerFormulaireTVA(FormulaireTVAView formulaireTVAView, FormulaireTVA formulaireTVA)
        {
            // When every check passes, this result is returned with no error in it.
            BusinessResult businessResult = new BusinessResult();

            if (String.IsNullOrEmpty(formulaireTVA.Code))
            {
                businessResult.AddError(() => formulaireTVAView.Code, BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeFormulaireObligatoire, BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeFormulaireObligatoire);
            }

            if (String.IsNullOrEmpty(formulaireTVA.Libelle))
            {
                businessResult.AddError(() => formulaireTVAView.Libelle, BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.LibelleFormulaireObligatoire, BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.LibelleFormulaireObligatoire);
            }

            // The state is checked through its code on the entity, but the error is attached to
            // the view's EtatEntityKey property.
            if (String.IsNullOrEmpty(formulaireTVA.CodeEtat))
            {
                businessResult.AddError(() => formulaireTVAView.EtatEntityKey, BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.EtatFormulaireObligatoire, BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.EtatFormulaireObligatoire);
            }

            // The period check runs only when both dates are set, so a form with either date
            // missing passes here. When the start is later than the end under DateOnly comparison,
            // the error goes on DateFinValidite.
            if (formulaireTVA.DateDebutValidite != null)
            {
                if (formulaireTVA.DateFinValidite != null)
                {
                    if (DateHelper.IsGreaterThan(formulaireTVA.DateDebutValidite.Value, formulaireTVA.DateFinValidite.Value, DateComparisonType.DateOnly))
                    {
                        businessResult.AddError(() => formulaireTVAView.DateFinValidite, BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.DateFinValiditePosterieureDateDebutValiditeFormulaire, BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.DateFinValiditePosterieureDateDebutValiditeFormulaire);
                    }
                }
            }

            return businessResult;
        }
    }
}
