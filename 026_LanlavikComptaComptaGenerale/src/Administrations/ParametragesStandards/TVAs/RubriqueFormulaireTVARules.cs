#region USING STATEMENTS
using Lanlavik.Compta.Common;
using Lanlavik.Data;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Règles des rubriques d'un formulaire de déclaration de TVA.
    /// </summary>
    public static class RubriqueFormulaireTVARules
    {
        /// <summary>
        /// Contrôle de la cohérence d'une rubrique de formulaire de TVA
        /// </summary>
        /// <param name="rubriqueFormulaireTVA">La rubrique</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerRubriqueFormulaireTVA(RubriqueFormulaireTVA rubriqueFormulaireTVA)
        {
            BusinessResult result = new BusinessResult();

            // Both checks run, so one call reports every missing field.
            if (string.IsNullOrEmpty(rubriqueFormulaireTVA.Code))
            {
                result.AddError(
                    () => rubriqueFormulaireTVA.Code,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeRubriqueFormulaireObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeRubriqueFormulaireObligatoire
                );
            }

            if (string.IsNullOrEmpty(rubriqueFormulaireTVA.Libelle))
            {
                result.AddError(
                    () => rubriqueFormulaireTVA.Libelle,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.LibelleRubriqueFormulaireObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.LibelleRubriqueFormulaireObligatoire
                );
            }

            return result;
        }

        /// <summary>
        /// Controle avant la création que le code de la rubrique n'existe pas déjà dans le formulaire
        /// </summary>
        /// <param name="rubriqueFormulaireTVA">La rubrique</param>
        /// <param name="codeSaisi">Le code de rubrique saisi</param>
        /// <param name="formulaireTVA">Le formulaire contenant les rubriques déjà existantes</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerUniciteCodeRubriqueTVA(RubriqueFormulaireTVA rubriqueFormulaireTVA, string codeSaisi, FormulaireTVA formulaireTVA)
        {
            BusinessResult result = new BusinessResult();

            if (formulaireTVA == null || formulaireTVA.ListeRubriqueFormulaireTVA == null)
            {
                return result;
            }

            foreach (RubriqueFormulaireTVA rubriqueExistante in formulaireTVA.ListeRubriqueFormulaireTVA)
            {
                if (!ReferenceEquals(rubriqueExistante, rubriqueFormulaireTVA) && string.Equals(rubriqueExistante.Code, codeSaisi))
                {
                    result.AddError(
                        () => rubriqueFormulaireTVA.Code,
                        BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CreationRubriqueUniciteCode,
                        BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CreationRubriqueUniciteCode
                    );

                    return result;
                }
            }

            return result;
        }
    }
}
