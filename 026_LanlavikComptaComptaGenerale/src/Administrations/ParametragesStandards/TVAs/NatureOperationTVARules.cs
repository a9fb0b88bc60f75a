#region USING STATEMENTS
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using System.Collections.Generic;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Validation rules for VAT operation natures, and the code that marks business-to-consumer
    /// operations.
    /// </summary>
    public static class NatureOperationTVARules
    {
        /// <summary>
        /// Contrôle de la cohérence d'une nature d'operation
        /// </summary>
        /// <param name="NatureOperationTVA">NatureOperation de TVA</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerNatureOperationTVA(NatureOperationTVA NatureOperationTVA)
        {
            // Both checks run, so a missing code and a missing label are reported together.
            var result = new BusinessResult();

            if (string.IsNullOrEmpty(NatureOperationTVA.Code))
            {
                result.AddError(
                    () => NatureOperationTVA.Code,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeNatureOperationObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeNatureOperationObligatoire
                );
            }

            if (string.IsNullOrEmpty(NatureOperationTVA.Libelle))
            {
                result.AddError(
                    () => NatureOperationTVA.Libelle,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.LibelleNatureOperationObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.LibelleNatureOperationObligatoire
                );
            }

            return result;
        }


        /// <summary>
        /// Controle avant la création que le code du NatureOperationTVA n'existe pas déjà
        /// </summary>
        /// <param name="NatureOperationTVA">Le NatureOperationTVA</param>
        /// <param name="codeSaisi">Le code NatureOperationTVA saisi</param>
        /// <param name="listeNatureOperationTVA">La liste des NatureOperationTVA déjà existants</param>
        public static BusinessResult ControlerUniciteCodeNatureOperationTVA(NatureOperationTVA NatureOperationTVA, string codeSaisi, List<NatureOperationTVA> listeNatureOperationTVA)
        {
            BusinessResult result = new BusinessResult();

            foreach (NatureOperationTVA NatureOperationTVAExistant in listeNatureOperationTVA)
            {
                // The code match is ordinal and case-sensitive. The loop stops at the first
                // duplicate, so at most one error is returned.
                if (string.Equals(NatureOperationTVAExistant.Code, codeSaisi))
                {
                    result.AddError(
                        () => NatureOperationTVA.Code,
                        BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CreationNatureOperationUniciteCode,
                        BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CreationNatureOperationUniciteCode
                    );

                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Controle avant la création que le typedossier de la NatureOperationTypeDossierFaitTVA n'existe pas déjà
        /// </summary>
        /// <param name="NatureOperationTypeDossierFaitTVA">La NatureOperationTypeDossierFaitTVA</param>
        /// <param name="typeDossierSaisi">Le typedossier NatureOperationTypeDossierFaitTVA saisi</param>
        /// <param name="listeNatureOperationTVA">La liste des NatureOperationTypeDossierFaitTVA déjà existants</param>
        public static BusinessResult ControlerUniciteTypeDossierTVA(NatureOperationTypeDossierFaitTVA NatureOperationTypeDossierFaitTVA, TypeDossier typeDossierSaisi, List<NatureOperationTypeDossierFaitTVA> listeNatureOperationTVA)
        {
            BusinessResult result = new BusinessResult();

            foreach (NatureOperationTypeDossierFaitTVA NatureOperationExistant in listeNatureOperationTVA)
            {
                // Enum equality is used here, so each folder type may appear only once in the
                // list.
                if (NatureOperationExistant.TypeDossier == typeDossierSaisi)
                {
                    result.AddError(
                        () => NatureOperationTypeDossierFaitTVA.TypeDossier,
                        BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CreationTypeDossierUniciteCode,
                        BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CreationTypeDossierUniciteCode
                    );

                    return result;
                }

            }

            return result;
        }

        /// <summary>
        /// Contrôle de la cohérence d'une nature d'opération
        /// </summary>
        /// <param name="NatureOperationTVAEstEnvoye">Indique si la nature d'opération est envoyée par LANLAVIK</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerNatOpTVAEstEnvoye(bool? NatureOperationTVAEstEnvoye)
        {
            BusinessResult result = new BusinessResult();

            // Only an explicit true blocks deletion; null and false allow it.
            if (NatureOperationTVAEstEnvoye.HasValue && NatureOperationTVAEstEnvoye.Value)
            {
                result.AddError(
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.SuppressionNatureOperationEstEnvoyee,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionNatureOperationEstEnvoyee
                );
            }

            return result;
        }

        /// <summary>
        /// TypeOperationTVARules.EstTypeOperationTVABtoC compares against this code exactly, so
        /// changing it changes which operations count as business-to-consumer.
        /// </summary>
        public static readonly string CODE_NATURE_OPERATION_TVA_BTOC = "VBBTOC";

        /// <summary>
        /// Vérifie l'existence d'un type d'opération pour une nature d'opération TVA donnée
        /// </summary>
        /// <param name="codeNatureOperation">Le code de la nature d'opération</param>
        /// <param name="listeTypeOperationTVA">La liste des types d'opérations TVA</param>
        /// <returns>Vrai s'il existe au moins un type d'opération associé à cette nature d'opération</returns>
        public static BusinessResult<bool> ExisteTypeOperationPourNatureOperationTVA(string codeNatureOperation, List<TypeOperationTVA> listeTypeOperationTVA)
        {
            // Value stays at its default of false when no operation type matches or the list is
            // empty.
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            foreach (TypeOperationTVA typeOperationTVA in listeTypeOperationTVA)
            {
                if (string.Equals(typeOperationTVA.CodeNatureOperationTVA, codeNatureOperation))
                {
                    resultat.Value = true;
                    return resultat;
                }
            }

            return resultat;
        }
    }
}
