#region USING STATEMENTS
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System.Collections.Generic;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Validation rules for VAT territories, plus checks for whether operation types or rate types
    /// reference a given territory.
    /// </summary>
    public static class TerritoireTVARules
    {
        /// <summary>
        /// Contrôle de la cohérence d'un territoire
        /// </summary>
        /// <param name="territoireTVA">Territoire de TVA</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerTerritoireTVA(TerritoireTVA territoireTVA)
        {
            var result = new BusinessResult();

            // Both checks run, so one call reports every missing field.
            if (string.IsNullOrEmpty(territoireTVA.Code))
            {
                result.AddError(
                    () => territoireTVA.Code,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeTerritoireObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeTerritoireObligatoire
                );
            }

            if (string.IsNullOrEmpty(territoireTVA.Libelle))
            {
                result.AddError(
                    () => territoireTVA.Libelle,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.LibelleTerritoireObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.LibelleTerritoireObligatoire
                );
            }

            return result;
        }

        /// <summary>
        /// Controle avant la création que le code du territoire n'existe pas déjà
        /// </summary>
        /// <param name="territoireTVA">La territoireTVA</param>
        /// <param name="codeSaisi">Le code territoireTVA saisi</param>
        /// <param name="listeTerritoireTVA">La liste des territoireTVA déjà existants</param>
        public static BusinessResult ControlerUniciteCodeTerritoireTVA(TerritoireTVA territoireTVA, string codeSaisi, List<TerritoireTVA> listeTerritoireTVA)
        {
            BusinessResult result = new BusinessResult();

            foreach (TerritoireTVA TerritoireTVAExistant in listeTerritoireTVA)
            {
                // The match is ordinal and case-sensitive. The loop returns at the first
                // duplicate, and a null list throws.
                if (string.Equals(TerritoireTVAExistant.Code, codeSaisi))
                {
                    result.AddError(
                        () => territoireTVA.Code,
                        BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CreationTerritoireUniciteCode,
                        BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CreationTerritoireUniciteCode
                    );

                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle de la cohérence d'un modèle de territoire de TVA
        /// </summary>
        /// <param name="territoireTVAEstEnvoye">Indique si le territoire est envoyé par LANLAVIK</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerTerritoireTVAEstEnvoye(bool? territoireTVAEstEnvoye)
        {
            BusinessResult result = new BusinessResult();

            // A null flag does not block deletion; only an explicit true does.
            if (territoireTVAEstEnvoye.HasValue && territoireTVAEstEnvoye.Value)
            {
                result.AddError(
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.SuppressionTerritoireEstEnvoye,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.SuppressionTerritoireEstEnvoye
                );
            }

            return result;
        }

        /// <summary>
        /// Vérifie l'existence d'un type d'opération pour un code territoire TVA donné
        /// </summary>
        /// <param name="codeTerritoire">Le code du territoire</param>
        /// <param name="listeTypeOperationTVA">La liste des types d'opérations TVA</param>
        /// <returns>Vrai s'il existe au moins un type d'opération associé à ce territoire</returns>
        public static BusinessResult<bool> ExisteTypeOperationPourTerritoireTVA(string codeTerritoire, List<TypeOperationTVA> listeTypeOperationTVA)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            
            // Value stays false when nothing matches, so an empty list means no operation type
            // uses the territory.
            foreach(TypeOperationTVA typeOperationTVA in listeTypeOperationTVA)
            {
                if (string.Equals(typeOperationTVA.CodeTerritoireTVA, codeTerritoire))
                {
                    resultat.Value = true;
                    return resultat;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Vérifie l'existence d'un type de taux pour un code territoire TVA donné
        /// </summary>
        /// <param name="codeTerritoire">Le code du territoire</param>
        /// <param name="listeTypeTauxTVA">La liste des types de taux TVA</param>
        /// <returns>Vrai s'il existe au moins un type de taux associé à ce territoire</returns>
        public static BusinessResult<bool> ExisteTypeTauxPourTerritoireTVA(string codeTerritoire, List<TypeTauxTVA> listeTypeTauxTVA)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            // This matches on the rate type's territory code with an ordinal, case-sensitive
            // comparison and stops at the first hit.
            foreach (TypeTauxTVA typeTauxTVA in listeTypeTauxTVA)
            {
                if (string.Equals(typeTauxTVA.TerritoireTVACode, codeTerritoire))
                {
                    resultat.Value = true;
                    return resultat;
                }
            }

            return resultat;
        }

        public static List<string> ObtenirListeCodeTerritoireTVAIntraCommunautaire()
        {
            // A new list is built on each call, so a caller can modify it without affecting other
            // callers.
            return new List<string>() { "UE_FR", "UE_DOM" };
        }
    }
}
