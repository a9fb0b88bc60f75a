using System;

using Lanlavik.Data;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Deletion and duplication rules for general cash categories.
    /// </summary>
    public class CategorieGeneraleCaisseRules : ICategorieGeneraleCaisseRules
    {
        #region Implementation ICategorieGeneraleCaisseRules
        /// <summary>
        /// Contrôle la suppression de la catégorie générale de caisse.
        /// </summary>
        /// <param name="estCategorieGeneraleUtilise">Vrai si la catégorie générale est utilisé.</param>
        /// <returns>Règle métier.</returns>
        public BusinessResult ControlerSuppressionCategorieGenerale(bool estCategorieGeneraleUtilise)
        {
            BusinessResult resultat = new BusinessResult();
            // The detailed "category in use" violation is merged, then replaced below by a single
            // generic message.
            resultat.Merge(ControlerUtilisation(estCategorieGeneraleUtilise));

            if (!resultat.IsSuccess)
            {
                // Clearing the violations keeps only the deletion-impossible message, so the
                // caller never sees the detailed reason.
                resultat.Violations.Clear();
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "Collaboratif.SaisieCaisse.Parametrages.CategorieGeneraleCaisse.SuppressionCategorieImpossible");                
            }
            return resultat;
        }

        /// <summary>
        /// Contrôle s'il est possible de supprimer la catégorie générale de caisse.
        /// </summary>
        /// <param name="estUtilisee">indique si la catégorie générale est utilisée.</param>
        /// <returns>Règle métier.</returns>
        private static BusinessResult ControlerUtilisation(bool estUtilisee)
        {
            BusinessResult resultat = new BusinessResult();
            if (estUtilisee)
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue,"Collaboratif.SaisieCaisse.Parametrages.CategorieGeneraleCaisse.CategorieUtilisee");
            }
            return resultat;
        }

        /// <summary>
        /// Duplique les informations d'après une catégorie générale de caisse source
        /// </summary>
        /// <param name="categorieGeneraleSource">Catégorie générale de caisse source</param>
        /// <param name="categorieGeneraleCibleId">Identifiant de la catégorie générale de caisse cible</param>        
        /// <param name="dossierCibleId">Identifiant du dossier cible</param>
        /// <param name="domaineCibleId">Domaine cible</param>
        /// <param name="compteId">Identifiant du compte cible</param>
        /// <param name="tvaId">Identifiant de la TVA cible</param>
        /// <returns>Catégorie générale de caisse dupliqué avec des infos cibles</returns>
        public CategorieGeneraleCaisse DupliquerCategorieGenerale(CategorieGeneraleCaisse categorieGeneraleSource, Guid categorieGeneraleCibleId, Guid dossierCibleId,
                                                                                                    Int32 domaineCibleId, Guid compteId, Guid tvaId)
        {
            // The VAT code and account number are copied as text from the source; only the ids are
            // remapped to the target file.
            var categorieGenerale = new CategorieGeneraleCaisse
                                    {
                                        DomaineId = domaineCibleId,
                                        DossierId = dossierCibleId,
                                        Id = categorieGeneraleCibleId,
                                        ParDefaut = categorieGeneraleSource.ParDefaut,
                                        CodeTva = categorieGeneraleSource.CodeTva,
                                        EstSupprimable = categorieGeneraleSource.EstSupprimable,
                                        Libelle = categorieGeneraleSource.Libelle,
                                        NumeroCompte = categorieGeneraleSource.NumeroCompte,
                                        Ordre = categorieGeneraleSource.Ordre,
                                        TypeCategorieCaisseId = categorieGeneraleSource.TypeCategorieCaisseId,
                                        TypeQuantiteId = categorieGeneraleSource.TypeQuantiteId,
                                        IdFonctionnel = categorieGeneraleSource.IdFonctionnel,
                                    };
            // An empty Guid means no matching account in the target file, and it is stored as null
            // rather than as Guid.Empty.
            if (!GuidHelper.IsEqual(compteId, Guid.Empty))
            {
                categorieGenerale.CompteId = compteId;
            }
            else
            {
                categorieGenerale.CompteId = null;
            }
            // Same rule for VAT: no match in the target file leaves TVAId null.
            if (!GuidHelper.IsEqual(tvaId, Guid.Empty))
            {
                categorieGenerale.TVAId = tvaId;
            }
            else
            {
                categorieGenerale.TVAId = null;
            }

            return categorieGenerale;
        }

        #endregion
    }
}
