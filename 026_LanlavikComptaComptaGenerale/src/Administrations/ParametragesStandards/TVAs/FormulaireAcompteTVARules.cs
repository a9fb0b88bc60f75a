#region USING STATEMENTS
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System.Collections.Generic;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Règles des acomptes d'un formulaire de déclaration de TVA (numéro d'ordre obligatoire et unique).
    /// </summary>
    public static class FormulaireAcompteTVARules
    {
        /// <summary>
        /// Contrôle que l'ordre de l'acompte est renseigné
        /// </summary>
        /// <param name="formulaireAcompteTVA">L'acompte</param>
        /// <param name="ordreSaisi">L'ordre saisi</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerParamAcompteTVA(FormulaireAcompteTVA formulaireAcompteTVA, int? ordreSaisi)
        {
            BusinessResult result = new BusinessResult();

            if (!ordreSaisi.HasValue)
            {
                result.AddError(
                    () => formulaireAcompteTVA.Ordre,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.OrdreAcompteTVAObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.OrdreAcompteTVAObligatoire
                );
            }

            return result;
        }

        /// <summary>
        /// Controle que l'ordre de l'acompte n'est pas déjà utilisé par un autre acompte du formulaire
        /// </summary>
        /// <param name="formulaireAcompteTVA">L'acompte</param>
        /// <param name="ordreSaisi">L'ordre saisi</param>
        /// <param name="listeFormulaireAcompteTVA">Les acomptes du formulaire</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerUniciteParamAcompteTVA(FormulaireAcompteTVA formulaireAcompteTVA, int ordreSaisi, List<FormulaireAcompteTVA> listeFormulaireAcompteTVA)
        {
            BusinessResult result = new BusinessResult();

            if (listeFormulaireAcompteTVA == null)
            {
                return result;
            }

            foreach (FormulaireAcompteTVA acompteExistant in listeFormulaireAcompteTVA)
            {
                if (!ReferenceEquals(acompteExistant, formulaireAcompteTVA) && acompteExistant.Ordre == ordreSaisi)
                {
                    result.AddError(
                        () => formulaireAcompteTVA.Ordre,
                        BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CreationAcompteUniciteOrdre,
                        BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CreationAcompteUniciteOrdre
                    );

                    return result;
                }
            }

            return result;
        }
    }
}
