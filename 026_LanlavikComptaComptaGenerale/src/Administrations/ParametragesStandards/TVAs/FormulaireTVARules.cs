#region USING STATEMENTS
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System.Collections.Generic;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Règles des formulaires de déclaration de TVA : unicité du code et interdiction de supprimer un formulaire envoyé.
    /// </summary>
    public static class FormulaireTVARules
    {
        /// <summary>
        /// Controle avant la création que le code du formulaire n'existe pas déjà
        /// </summary>
        /// <param name="formulaireTVA">Le formulaire de TVA</param>
        /// <param name="codeSaisi">Le code du formulaire saisi</param>
        /// <param name="listeFormulaireTVA">La liste des formulaires déjà existants</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerUniciteCodeFormulaireTVA(FormulaireTVA formulaireTVA, string codeSaisi, List<FormulaireTVA> listeFormulaireTVA)
        {
            BusinessResult result = new BusinessResult();

            foreach (FormulaireTVA formulaireExistant in listeFormulaireTVA)
            {
                // The form being checked is skipped, so re-entering its own code is not a duplicate.
                if (!ReferenceEquals(formulaireExistant, formulaireTVA) && string.Equals(formulaireExistant.Code, codeSaisi))
                {
                    result.AddError(
                        () => formulaireTVA.Code,
                        BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CreationFormulaireUniciteCode,
                        BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CreationFormulaireUniciteCode
                    );

                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle qu'un formulaire de TVA envoyé par LANLAVIK n'est pas supprimé
        /// </summary>
        /// <param name="formulaireTVAEstEnvoye">Indique si le formulaire est envoyé par LANLAVIK</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerFormulaireTVAEstEnvoye(bool? formulaireTVAEstEnvoye)
        {
            BusinessResult result = new BusinessResult();

            // A null flag does not block deletion; only an explicit true does.
            if (formulaireTVAEstEnvoye.HasValue && formulaireTVAEstEnvoye.Value)
            {
                result.AddError(
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.SuppressionFormulaireEstEnvoye,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionFormulaireEstEnvoye
                );
            }

            return result;
        }
    }
}
