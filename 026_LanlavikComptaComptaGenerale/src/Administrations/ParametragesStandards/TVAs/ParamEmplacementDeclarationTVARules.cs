#region USING STATEMENTS
using Lanlavik.Compta.Common;
using Lanlavik.Data;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Règles des emplacements de déclaration (ligne du formulaire alimentée par un type d'opération et un taux).
    /// </summary>
    public static class ParamEmplacementDeclarationTVARules
    {
        /// <summary>
        /// Contrôle de la cohérence d'un emplacement de déclaration de TVA
        /// </summary>
        /// <param name="paramEmplacementDeclarationTVA">L'emplacement</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerParamEmplacementDeclarationTVA(ParamEmplacementDeclarationTVA paramEmplacementDeclarationTVA)
        {
            BusinessResult result = new BusinessResult();

            // The placement names the form line it feeds.
            if (string.IsNullOrEmpty(paramEmplacementDeclarationTVA.LigneFormulaireTVACode))
            {
                result.AddError(
                    () => paramEmplacementDeclarationTVA.LigneFormulaireTVACode,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeLigneFormulaireTVACodeObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeLigneFormulaireTVACodeObligatoire
                );
            }

            // Unless it applies to every rate or to the other rates, the placement names its rate.
            if (!paramEmplacementDeclarationTVA.TousTaux && !paramEmplacementDeclarationTVA.AutresTaux && !paramEmplacementDeclarationTVA.TauxTVA.HasValue)
            {
                result.AddError(
                    () => paramEmplacementDeclarationTVA.TauxTVA,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.ValeurTauxObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.ValeurTauxObligatoire
                );
            }

            return result;
        }
    }
}
