#region USING STATEMENTS
using Lanlavik.Compta.Common;
using Lanlavik.Data;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Règles des lignes des rubriques d'un formulaire de déclaration de TVA.
    /// </summary>
    public static class LigneFormulaireTVARules
    {
        /// <summary>
        /// Contrôle de la cohérence d'une ligne de formulaire de TVA
        /// </summary>
        /// <param name="ligneFormulaireTVA">La ligne</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerLigneFormulaireTVA(LigneFormulaireTVA ligneFormulaireTVA)
        {
            BusinessResult result = new BusinessResult();

            if (string.IsNullOrEmpty(ligneFormulaireTVA.Code))
            {
                result.AddError(
                    () => ligneFormulaireTVA.Code,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CodeLigneFormulaireObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CodeLigneFormulaireObligatoire
                );
            }

            if (string.IsNullOrEmpty(ligneFormulaireTVA.Libelle))
            {
                result.AddError(
                    () => ligneFormulaireTVA.Libelle,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.LibelleLigneFormulaireObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.LibelleLigneFormulaireObligatoire
                );
            }

            // A line carries at least the base (HT) or the VAT amount of the declaration.
            if (string.IsNullOrEmpty(ligneFormulaireTVA.DonneeHT) && string.IsNullOrEmpty(ligneFormulaireTVA.DonneeTVA))
            {
                result.AddError(
                    () => ligneFormulaireTVA.DonneeHT,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.DonneeHTOuTVAObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.DonneeHTOuTVAObligatoire
                );
            }

            // The VAT amount can be recomputed from the base only with a rate.
            if (ligneFormulaireTVA.RecalculMontantTVA && !ligneFormulaireTVA.Taux.HasValue)
            {
                result.AddError(
                    () => ligneFormulaireTVA.Taux,
                    BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.TauxTVALigneFormulaireObligatoire,
                    BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.TauxTVALigneFormulaireObligatoire
                );
            }

            return result;
        }

        /// <summary>
        /// Controle avant la création que le code de la ligne n'existe pas déjà dans le formulaire (toutes rubriques confondues)
        /// </summary>
        /// <param name="ligneFormulaireTVA">La ligne</param>
        /// <param name="codeSaisi">Le code de ligne saisi</param>
        /// <param name="formulaireTVA">Le formulaire contenant les rubriques et leurs lignes</param>
        /// <returns>Le resultat de l'operation</returns>
        public static BusinessResult ControlerUniciteCodeLigneTVA(LigneFormulaireTVA ligneFormulaireTVA, string codeSaisi, FormulaireTVA formulaireTVA)
        {
            BusinessResult result = new BusinessResult();

            if (formulaireTVA == null || formulaireTVA.ListeRubriqueFormulaireTVA == null)
            {
                return result;
            }

            foreach (RubriqueFormulaireTVA rubrique in formulaireTVA.ListeRubriqueFormulaireTVA)
            {
                if (rubrique.ListeLigneFormulaireTVA == null)
                {
                    continue;
                }

                foreach (LigneFormulaireTVA ligneExistante in rubrique.ListeLigneFormulaireTVA)
                {
                    if (!ReferenceEquals(ligneExistante, ligneFormulaireTVA) && string.Equals(ligneExistante.Code, codeSaisi))
                    {
                        result.AddError(
                            () => ligneFormulaireTVA.Code,
                            BusinessErrorKindsCompta.Administrations.ParametragesStandards.TVAs.CreationLigneUniciteCode,
                            BusinessErrorResCompta.Administrations.ParametragesStandards.TVAs.CreationLigneUniciteCode
                        );

                        return result;
                    }
                }
            }

            return result;
        }
    }
}
