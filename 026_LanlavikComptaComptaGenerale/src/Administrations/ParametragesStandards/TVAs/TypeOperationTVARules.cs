#region USING STATEMENTS
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System.Collections.Generic;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Validation rules for VAT operation types, plus label building and business-to-consumer
    /// detection.
    /// </summary>
    public static class TypeOperationTVARules
    {
        /// <summary>
        /// Contrôle de la cohérence d'un modèle de type d'operation
        /// </summary>
        /// <param name="typeOperationTVA">TypeOperationTVA</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerTypeOperationTVA(TypeOperationTVA typeOperationTVA)
        {
            var result = new BusinessResult();

            // Every field check runs, so one result can hold several errors.
            if (string.IsNullOrEmpty(typeOperationTVA.Code))
            {
                result.AddError(
                    () => typeOperationTVA.Code,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeTypeOperationObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeTypeOperationObligatoire
                );
            }

            if (string.IsNullOrEmpty(typeOperationTVA.CodeNatureOperationTVA))
            {
                result.AddError(
                    () => typeOperationTVA.CodeNatureOperationTVA,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeNatureOperationObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeNatureOperationObligatoire
                );
            }

            if (string.IsNullOrEmpty(typeOperationTVA.CodeTerritoireTVA))
            {
                result.AddError(
                    () => typeOperationTVA.CodeTerritoireTVA,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeTerritoireObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeTerritoireObligatoire
                );
            }

            if (string.IsNullOrEmpty(typeOperationTVA.Libelle))
            {
                result.AddError(
                    () => typeOperationTVA.Libelle,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.LibelleTypeOperationObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.LibelleTypeOperationObligatoire
                );
            }

            // The date order is checked only when both dates are set; an open-ended range is
            // always accepted.
            if (typeOperationTVA.DateDebutValidite != null)
            {
                if (typeOperationTVA.DateFinValidite != null)
                {
                    // Comparison is by day, so equal start and end dates pass. The error is
                    // attached to the end-date field.
                    if (typeOperationTVA.DateDebutValidite.Value.IsGreaterThan(typeOperationTVA.DateFinValidite.Value, Lanlavik.DateComparisonType.DateOnly))
                    {
                        result.AddError(
                            () => typeOperationTVA.DateFinValidite,
                            BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.DateFinValiditePosterieureDateDebutValiditeTypeOperation,
                            BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.DateFinValiditePosterieureDateDebutValiditeTypeOperation
                        );
                    }
                }
            }
                
            return result;
        }

        /// <summary>
        /// Controle avant la création que le code du typeOperationTVA n'existe pas déjà
        /// </summary>
        /// <param name="typeOperationTVA">Le typeOperationTVA</param>
        /// <param name="codeSaisi">Le code typeOperationTVA saisi</param>
        /// <param name="listeTypeOperationTVA">La liste des typeOperationTVA déjà existants</param>
        public static BusinessResult ControlerUniciteCodeTypeOperationTVA(TypeOperationTVA typeOperationTVA, string codeSaisi, List<TypeOperationTVA> listeTypeOperationTVA)
        {
            BusinessResult result = new BusinessResult();

            foreach (TypeOperationTVA typeOperationTVAExistant in listeTypeOperationTVA)
            {
                // The match is ordinal and case-sensitive. The loop stops at the first duplicate,
                // so a single error is returned.
                if (string.Equals(typeOperationTVAExistant.Code, codeSaisi))
                {
                    result.AddError(
                        () => typeOperationTVA.Code,
                        BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CreationTypeOperationUniciteCode,
                        BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CreationTypeOperationUniciteCode
                    );

                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle de la cohérence d'un modèle de type d'operation
        /// </summary>
        /// <param name="typeOperationTVAEstEnvoye">Indique si le type d'operation est envoyé par LANLAVIK</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerTypeOperationTVAEstEnvoye(bool? typeOperationTVAEstEnvoye)
        {
            BusinessResult result = new BusinessResult();

            // A null flag is treated as not sent, so it allows deletion.
            if (typeOperationTVAEstEnvoye.HasValue && typeOperationTVAEstEnvoye.Value)
            {
                result.AddError(
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.SuppressionTypeOperationEstEnvoye,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionTypeOperationEstEnvoye
                );
            }

            return result;
        }

        /// <summary>
        /// Construir un libellé de type d'opération TVA à partir d'un libellé de territoire TVA et d'un libellé de nature d'opération TVA
        /// </summary>
        /// <param name="libelleNatureOperation">Le libellé de la nature d'opération TVA</param>
        /// <param name="libelleTerritoire">Le libellé du territoire TVA</param>
        /// <returns>Le libellé du type d'opération TVA</returns>
        public static BusinessResult<string> ConstruireLibelleTypeOperationTVA(string libelleNatureOperation, string libelleTerritoire)
        {
            BusinessResult<string> resultat = new BusinessResult<string>();

            // The label is "territory - nature", cut to 30 characters, so a long territory label
            // can push the nature part out entirely.
            resultat.Value = (libelleTerritoire + " - " + libelleNatureOperation).Tronquer(30);
            
            return resultat;
        }

        public static BusinessResult<bool> ControlerDateValiditeTypeOperationTVA(System.DateTime? dateDebutValiditeFormulaire, System.DateTime? DateFinValiditeTypeOperation)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            resultat.Value = false;
            
            // An operation type with no end date accepts any start date, including a null one.
            if(DateFinValiditeTypeOperation == null)
            {
                resultat.Value = true;
            }
            else if(dateDebutValiditeFormulaire != null)
            {
                // A form start on the same day as the end date is accepted. A null form start with
                // a set end date leaves the value false.
                if(DateFinValiditeTypeOperation.IsGreaterThanOrEqualTo(dateDebutValiditeFormulaire, DateComparisonType.DateOnly))
                {
                    resultat.Value = true;
                }
            }

            return resultat;
        }
        #region Boolean regroupant les opérations TVA sur les e-factures

        /// <summary>
        /// Determine si une opération TVA est du type BtoC par rapport au code nature opération TVA. Utile pour l'envoi de factures électroniques.
        /// </summary>
        /// <param name="typeOperationTVA">typeOperationTVA</param>
        /// <returns>Boolean</returns>
        public static bool EstTypeOperationTVABtoC(TypeOperationTVA typeOperationTVA)
        {
            // The null checks come first so that a null type or code returns false instead of
            // throwing. The comparison is exact and case-sensitive.
            return typeOperationTVA != null && typeOperationTVA.CodeNatureOperationTVA.IsNotNullOrEmpty()
                   && typeOperationTVA.CodeNatureOperationTVA.Equals(NatureOperationTVARules.CODE_NATURE_OPERATION_TVA_BTOC);
        }
        #endregion
    }
}
